/*
 * Reads and deletes parking authorization data in Postgres by sending raw SQL text through the
 * Postgres helper, while BaseDAL supplies the generic IssueManage operations. Two readers copy
 * DataTable rows into lists: plate strings for authorized cars, and every car record joined with
 * its authorization and owner. The delete removes a plate's authorization-area rows first and then
 * its authorizations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using ElsaFen.MC.IDAL;
using Framework.DBAccess;
using System.Data;
using ElsaFen.Common.Entities;
namespace ElsaFen.MC.PostgresDAL.IssueManage { 
    public class Issue : BaseDAL<ElsaFen.Common.Entities.IssueManage>, IIssue
    {
        public List<string> GetAllCarNOMonth()
        {
            // The filter keeps only authorization rows that point at a car id, and each such row
            // yields one string, so a plate with two authorizations is returned twice.
            string cmdText = "select car_number from park_authorize a left join park_car_number b on a.car_number_id=b.id where car_number_id>0";
            
            DataTable dt= Postgres.GetDataTableText(cmdText);
            List<string> users = new List<string>();
            foreach (DataRow dr in dt.Rows)
            {
                users.Add(dr["Car_number"].ToString());
            }
            return users;
        }
        public List<ElsaFen.Common.Entities.park_car_number> GetPersonCarNOALL()
        {
            // Both joins are left joins, so every car appears even with no authorization or owner,
            // and a car with several authorizations appears once per authorization.
            string cmdText = string.Format(@" select e.id,e.parking_lot,e.car_number,e.vehicle_color,e.brand,a.id ,
                p.id as personid,p.name,p.last_name
            from park_car_number e 
            left join park_authorize a on e.id=a.car_number_id 
            left join pers_person p on p.id=e.person_id ");

            List<ElsaFen.Common.Entities.park_car_number> pserson = new List<ElsaFen.Common.Entities.park_car_number>();
            DataTable dt = Postgres.GetDataTableText(cmdText);
            foreach (DataRow dr in dt.Rows)
            {
                pserson.Add(new park_car_number()
                {
                    id = (int)dr[0],
                    parking_lot =dr[1] != null && dr[1].ToString()!=""? int.Parse(dr[1].ToString()):0 ,
                    car_number = dr[2] == null ? null : dr[2].ToString(),
                    vehicle_color = dr[3] == null ? null : dr[3].ToString(),
                    brand = dr[4] == null ? null : dr[4].ToString(),
                    employee=new ElsaFen.Common.Entities.Employee
                    { 
                        id=dr[6] == DBNull.Value ? 0 : (int)dr[6],
                        name=new Common.Entities.EmployeeName
                        {
                            name=dr[7] != null && dr[7].ToString() != "" ? dr[7].ToString() : "",
                            last_name =dr[8] != null && dr[8].ToString() != "" ? dr[8].ToString() : ""
                        }
                    }
                });
            }
            return pserson;
        }
        /// <summary>
        /// 根据车牌删除车牌关联权限
        /// </summary>
        public bool DeleteCarIssue(string carnumber)
        {
            try
            {
                // Doubling single quotes lets the plate sit inside the quoted SQL literals below.
                string safeCarNumber = (carnumber ?? "").Replace("'", "''");
                string sql = string.Format(@"  delete from park_authorize_area where authorize_id in (select id from park_authorize where car_number_id in (select id from park_car_number where car_number = '{0}')) ", safeCarNumber);
                // Area rows go first because their subquery finds authorizations through
                // park_authorize, which the next statement empties for this plate.
                Postgres.ExecuteNonQueryText(sql);

                string cmdText = string.Format(@" delete from park_authorize where car_number_id in (select id from park_car_number where car_number = '{0}')", safeCarNumber);
                Postgres.ExecuteNonQueryText(cmdText);
                return true;
            }
            catch (Exception)
            {
                // Any exception from either statement is reported only as false.
                return false;
            }
        }
    }
}
