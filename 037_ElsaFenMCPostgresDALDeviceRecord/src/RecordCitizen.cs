/*
 * Fetches the newest verified identity-card record after a given time from t_citizen and copies
 * that row's columns into a T_Citizen; GetLastInfo runs the query and passes the first row to
 * GetInfo.
 */
using System;
using System.Linq;
using Framework.DBAccess;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
using System.Data;

namespace ElsaFen.MC.PostgresDAL.DeviceRecord
{
    public class RecordCitizen : BaseDAL<T_Citizen>, IRecordCitizen
    {
        /// <summary>
        /// 返回当前登记机/验证机身份证信息- 最近的一张
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public T_Citizen GetLastInfo(DateTime dt)
        {
            T_Citizen info = null;
            // Only rows with f_verified not zero and a verify time strictly after the cutoff
            // qualify; descending order puts the newest in row 0.
            string sql = @" select * from  t_citizen  where  f_verified<>0 and f_verifytime> '{0}' order  by f_verifytime desc";
            // Fractional seconds are dropped, so a cutoff of 10:15:30.700 becomes '10:15:30' and a
            // row verified at 10:15:30.200 still counts as later.
            sql = string.Format(sql, dt.ToString("yyyy-MM-dd HH:mm:ss"));
            DataTable dt2 = Postgres.GetDataTableText(sql, null);
            // With no qualifying row the method returns null.
            if (dt2.Rows.Count > 0)
            {
                info = GetInfo(dt2.Rows[0]);
            }
            return info;
        }
        /// <summary>
        /// 根据datarow 返回身份证信息
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private T_Citizen GetInfo(DataRow dr)
        {
            T_Citizen info = new T_Citizen();
            try
            {

                info.F_ID = dr["f_id"].ToString();//身份证号
                info.F_Name = dr["f_name"].ToString();
                info.F_Sex = dr["f_sex"].ToString();
                info.F_Nation = dr["f_nation"].ToString();//民族
                info.F_Birth = dr["f_birth"].ToString();//生日
                info.F_Addr = dr["f_addr"].ToString();//住址
                info.F_Depart = dr["f_depart"].ToString();//发放部门
                info.F_Time = dr["f_time"].ToString();
                info.F_VerifyTime = dr["f_verifyTime"].ToString();//验证时间
                info.F_Verified = dr["f_verified"] == null ? 0 : int.Parse(dr["f_verified"].ToString());

                Framework.Utility.WriteException.PrintLog(info.F_Verified.ToString());
            }
            catch (Exception ex)
            {
                // A failure while reading is only logged; the caller still gets the object with
                // whatever fields were set before it.
                Framework.Utility.WriteException.Write(ex);
            }
            return info;
        }
    }
}
