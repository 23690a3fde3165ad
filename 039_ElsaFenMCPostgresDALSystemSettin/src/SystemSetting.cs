/*
 * Serves system settings: besides what BaseDAL<SystemInfo> gives, it runs hand-built SQL on four
 * tables. AlterT_citizenIDIndex points the id column of t_citizen, freeoutcarno, parkwusun and
 * datamanagesetting at nextval('hibernate_sequence'). The Add methods never supply an id, so their
 * rows take it from that default. The Get methods for freeoutcarno and datamanagesetting treat the
 * row with the highest id as the current setting, and the Edit methods update by id, so the id
 * read by Get decides which row changes. The parkwusun list of car-number pairs is read in full
 * and cleared in full.
 */
using Framework.DBAccess;
using Framework.ModelBase;
using System;
using System.Collections.Generic;
using System.Linq;
using ElsaFen.Common.Entities;

using ElsaFen.MC.IDAL;
using System.Linq.Expressions;
using System.Data;
namespace ElsaFen.MC.PostgresDAL.SystemSetting
{
    public class SystemSetting : BaseDAL<ElsaFen.Common.Entities.SystemInfo>, ISystemSetting
    {

        /// <summary>
        /// All four tables draw their ids from the same sequence, so ids are unique across the
        /// tables but not consecutive within any one of them, and the sequence must already exist.
        /// Each result overwrites i, and none is checked.
        /// </summary>
        public void AlterT_citizenIDIndex()
        {
            string sql = string.Empty;
            int i = 0;
            sql = " alter table t_citizen  alter column id set default nextval('hibernate_sequence');  ";
            i = this.CreateSQLQuery(sql, null);

            sql = " alter table freeoutcarno  alter column id set default nextval('hibernate_sequence');  ";
            i = this.CreateSQLQuery(sql, null);

            sql = " alter table parkwusun  alter column id set default nextval('hibernate_sequence');  ";
            i = this.CreateSQLQuery(sql, null);


            sql = " alter table datamanagesetting  alter column id set default nextval('hibernate_sequence');  ";
            i = this.CreateSQLQuery(sql, null);
        }

        /// <summary>
        /// 获取物寻车判定对照表
        /// </summary>
        /// <returns></returns>
        public List<ParkWuSun> GetWuSun()
        {
            // There is no ORDER BY, so the list keeps whatever order the database returns. A null
            // table or one with no rows gives an empty list, never null.
            string sql = @"select * from parkwusun";
            DataTable dt = Postgres.GetDataTableText(sql);
            List<ParkWuSun> list = new List<ParkWuSun>();
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    list.Add(GetInfo(dr));
                }
            }
            return list;
        }

        /// <summary>
        /// Only rcarno and mcarno are read, and a NULL in either becomes an empty string through
        /// ToString.
        /// </summary>
        private ParkWuSun GetInfo(DataRow dr)
        {
            ParkWuSun info = new ParkWuSun();
            info.rCarno = dr["rcarno"].ToString();
            info.mCarno = dr["mcarno"].ToString();
            return info;
        }

        /// <summary>
        /// 新增物寻车判定对照表数据
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public bool AddWuSun(ParkWuSun Info)
        {
            // Quotes inside either car number are doubled before the values go into the literals.
            string sql = string.Format(@"Insert into parkwusun(rcarno,mcarno) values('{0}','{1}')", EscapeText(Info.rCarno), EscapeText(Info.mCarno));
            int i = Postgres.ExecuteNonQueryText(sql);
            return i > 0;
        }

        public bool DeleteWuSun()
        {
            // Removes every row with no filter. It returns false when the table was already empty,
            // since zero rows were affected.
            string sql = string.Format(@"delete from parkwusun");
            int i = Postgres.ExecuteNonQueryText(sql);
            return i > 0;
        }

        /// <summary>
        /// Takes the row with the highest id. With no rows, the result is a fresh FreeOutCarNO
        /// whose id stays 0.
        /// </summary>
        public ElsaFen.Common.Entities.FreeOutCarNO GetFreeOut()
        {
            string sql = "select * from freeoutcarno order by id desc";
            DataTable dt = Postgres.GetDataTableText(sql);
            ElsaFen.Common.Entities.FreeOutCarNO modle = new ElsaFen.Common.Entities.FreeOutCarNO();
            if (dt != null && dt.Rows.Count > 0)
            {
                modle.id = int.Parse(dt.Rows[0]["id"].ToString());
                modle.AccuracyCarNO = dt.Rows[0]["accuracycarno"].ToString();
                // bool.Parse accepts only true or false text, in any letter case, so a NULL flag
                // (read as an empty string) throws FormatException.
                modle.Jing = bool.Parse(dt.Rows[0]["jing"].ToString());
                modle.Jun = bool.Parse(dt.Rows[0]["jun"].ToString());
                modle.Shi = bool.Parse(dt.Rows[0]["shi"].ToString());
                modle.Ling = bool.Parse(dt.Rows[0]["ling"].ToString());
                modle.XNY = bool.Parse(dt.Rows[0]["xny"].ToString());
            }
            return modle;
        }

        /// <summary>
        /// 修改自动识别设置
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public bool EditFreeOut(ElsaFen.Common.Entities.FreeOutCarNO Info)
        {
            string se = @"update freeoutcarno set accuracycarno='{0}',jing='{1}',jun='{2}',shi='{3}',ling='{4}',xny='{5}' where id={6}";
            // Booleans format as True or False inside quoted literals such as jing='True', which
            // PostgreSQL reads as a boolean. The id is unquoted, so an id of 0 from an empty
            // GetFreeOut matches no row and the method returns false.
            string sql = string.Format(se, EscapeText(Info.AccuracyCarNO), Info.Jing, Info.Jun, Info.Shi, Info.Ling, Info.XNY, Info.id);
            int i = Postgres.ExecuteNonQueryText(sql);
            return i > 0;
        }

        public bool AddFreeOut(ElsaFen.Common.Entities.FreeOutCarNO Info)
        {
            string se = @"insert into freeoutcarno (accuracycarno,jing,jun,shi,ling,xny) values('{0}','{1}','{2}','{3}','{4}','{5}')";
            // No id is given, so the row takes the column default. A later GetFreeOut returns this
            // row only if its id is the highest.
            string sql = string.Format(se, EscapeText(Info.AccuracyCarNO), Info.Jing, Info.Jun, Info.Shi, Info.Ling, Info.XNY);
            int i = Postgres.ExecuteNonQueryText(sql);
            return i > 0;
        }

        /// <summary>
        /// 获取数据存储设置
        /// </summary>
        /// <returns></returns>
        public ElsaFen.Common.Entities.DataManageSetting GetDataManageSetting()
        {
            // Uses the same latest-row rule as GetFreeOut. The dataarchiveserver column feeds
            // DataArchiveServerIP.
            string sql = "select * from datamanagesetting order by id desc";
            DataTable dt = Postgres.GetDataTableText(sql);
            ElsaFen.Common.Entities.DataManageSetting modle = new ElsaFen.Common.Entities.DataManageSetting();
            if (dt != null && dt.Rows.Count > 0)
            {
                modle.id = int.Parse(dt.Rows[0]["id"].ToString());
                modle.DataArchiveServerIP = dt.Rows[0]["dataarchiveserver"].ToString();
                modle.ActiveFlag = bool.Parse(dt.Rows[0]["activeflag"].ToString());
                // Each day count goes through int.Parse, so a NULL count throws FormatException
                // rather than reading as zero.
                modle.PicSaveDays = int.Parse(dt.Rows[0]["picsavedays"].ToString());
                modle.RecordInSaveDays = int.Parse(dt.Rows[0]["recordinsavedays"].ToString());
                modle.RecordOutSaveDays = int.Parse(dt.Rows[0]["recordoutsavedays"].ToString());
                modle.RecordArchiveSaveDays = int.Parse(dt.Rows[0]["recordarchivesavedays"].ToString());
                modle.EventLogSaveDays = int.Parse(dt.Rows[0]["eventlogsavedays"].ToString());
                modle.OffineRecordSaveDays = int.Parse(dt.Rows[0]["offinerecordsavedays"].ToString());
            }
            return modle;
        }

        /// <summary>
        /// 修改数据存储设置
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public bool EditDataManageSetting(ElsaFen.Common.Entities.DataManageSetting Info)
        {
            string se = @"update datamanagesetting set 
                                            dataarchiveserver='{0}',
                                            activeflag='{1}',
                                            picsavedays='{2}',
                                            recordinsavedays='{3}',
                                            recordoutsavedays='{4}',
                                            recordarchivesavedays='{5}',
                                            eventlogsavedays='{6}',
                                            offinerecordsavedays='{7}'
                                            where id={8}";
            // Day counts are written as quoted text, such as picsavedays='30', and PostgreSQL
            // converts each literal to the column's type. Only the row whose id equals Info.id
            // changes, and false comes back when no row matches.
            string sql = string.Format(se, EscapeText(Info.DataArchiveServerIP), Info.ActiveFlag, Info.PicSaveDays, Info.RecordInSaveDays, Info.RecordOutSaveDays, Info.RecordArchiveSaveDays, Info.EventLogSaveDays, Info.OffineRecordSaveDays, Info.id);
            int i = Postgres.ExecuteNonQueryText(sql);
            return i > 0;
        }
        /// <summary>
        /// 新增数据存储设置
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public bool AddDataManageSetting(ElsaFen.Common.Entities.DataManageSetting Info)
        {
            string se = @"insert into datamanagesetting (
                                            dataarchiveserver,
                                            activeflag,
                                            picsavedays,
                                            recordinsavedays,
                                            recordoutsavedays,
                                            recordarchivesavedays,
                                            eventlogsavedays,
                                            offinerecordsavedays)
                                             values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}')";
            // Same value layout as the update, but with no id and no WHERE clause, so the new
            // row's id comes from the column default.
            string sql = string.Format(se, EscapeText(Info.DataArchiveServerIP), Info.ActiveFlag, Info.PicSaveDays, Info.RecordInSaveDays, Info.RecordOutSaveDays, Info.RecordArchiveSaveDays, Info.EventLogSaveDays, Info.OffineRecordSaveDays);
            int i = Postgres.ExecuteNonQueryText(sql);
            return i > 0;
        }

        /// <summary>
        /// Same quoting rule as in ParkVer: each single quote is doubled, and null passes through,
        /// which string.Format writes as an empty literal.
        /// </summary>
        private static string EscapeText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
