/*
 * Gives raw SQL access to three tables: the parkwusun list of plate-number pairs, and freeoutcarno
 * and datamanagesetting, each of which is read as a single settings record. The two settings
 * tables follow a read-then-edit-or-add cycle. Get returns the row with the highest id, or a fresh
 * entity when the table is empty. Edit updates the row whose id the entity carries. Add inserts a
 * new row, which the next Get returns while it holds the highest id. The Add and Edit methods
 * report success as an affected-row count above zero.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using Framework.DBAccess;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.MSSQLDAL.SystemSetting
{
    public class SystemSetting : BaseDAL<SystemInfo>, ISystemSetting
    {
        public void AlterT_citizenIDIndex()
        {
        }

        /// <summary>
        /// 获取五圣名单
        /// </summary>
        /// <returns></returns>
        public List<ParkWuSun> GetWuSun()
        {
            // Selects every column, but GetInfo maps only rcarno and mcarno, and the query sets no
            // row order.
            string strSql = "select * from parkwusun";
            DataTable dt = MSSQL.GetDataTableText(strSql, null);
            List<ParkWuSun> list = new List<ParkWuSun>();
            // A null table and an empty one both yield an empty list, never null.
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    list.Add(GetInfo(row));
                }
            }
            return list;
        }

        /// <summary>
        /// Maps one row to a ParkWuSun; a NULL in either column becomes an empty string through
        /// ToString rather than raising an exception.
        /// </summary>
        private ParkWuSun GetInfo(DataRow dr)
        {
            ParkWuSun Info = new ParkWuSun();
            Info.rCarno = dr["rcarno"].ToString();
            Info.mCarno = dr["mcarno"].ToString();
            return Info;
        }

        /// <summary>
        /// 添加五圣名单
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public bool AddWuSun(ParkWuSun Info)
        {
            // The code does not look for an existing pair first, so calling this twice with the
            // same plates sends two inserts.
            string strSql = "Insert into parkwusun(rcarno,mcarno) values(@rcarno,@mcarno)";
            // Null plate numbers are stored as empty strings.
            SqlParameter[] parms = new SqlParameter[]
            {
                new SqlParameter("@rcarno", Info.rCarno ?? string.Empty),
                new SqlParameter("@mcarno", Info.mCarno ?? string.Empty)
            };
            int ret = MSSQL.ExecuteNonQueryText(strSql, parms);
            // True when the insert affected at least one row.
            return ret > 0;
        }

        /// <summary>
        /// 清空信息
        /// </summary>
        /// <returns></returns>
        public bool DeleteWuSun()
        {
            // TRUNCATE reports no affected rows (-1), so reaching the end without an exception
            // means the clear succeeded.
            string strSql = string.Format(" truncate table parkwusun");
            MSSQL.ExecuteNonQueryText(strSql, null);
            return true;
        }


        /// <summary>
        /// 获取免费放行车牌设置
        /// </summary>
        /// <returns></returns>
        public FreeOutCarNO GetFreeOut()
        {
            // Newest-first ordering makes row 0 the record with the highest id, so a row added
            // later by AddFreeOut takes precedence over older ones.
            string strSql = "select * from freeoutcarno order by id desc";
            DataTable dt = MSSQL.GetDataTableText(strSql, null);
            FreeOutCarNO Info = new FreeOutCarNO();
            // An empty table yields a new FreeOutCarNO. Such a caller needs AddFreeOut, since
            // EditFreeOut only changes a row whose id already exists.
            if (dt != null && dt.Rows.Count > 0)
            {
                // Bit columns come back as bool, whose ToString gives "True" or "False" for
                // bool.Parse. A NULL gives an empty string, so int.Parse and bool.Parse throw
                // here; these columns must be non-null.
                Info.id = int.Parse(dt.Rows[0]["id"].ToString());
                Info.AccuracyCarNO = dt.Rows[0]["accuracycarno"].ToString();
                Info.Jing = bool.Parse(dt.Rows[0]["jing"].ToString());
                Info.Jun = bool.Parse(dt.Rows[0]["jun"].ToString());
                Info.Shi = bool.Parse(dt.Rows[0]["shi"].ToString());
                Info.Ling = bool.Parse(dt.Rows[0]["ling"].ToString());
                Info.XNY = bool.Parse(dt.Rows[0]["xny"].ToString());
            }
            return Info;
        }

        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public bool EditFreeOut(FreeOutCarNO Info)
        {
            // Matches on id only. An id with no row updates nothing and the method returns false,
            // so Info.id should come from GetFreeOut.
            string strSql = "update freeoutcarno set accuracycarno=@accuracycarno,jing=@jing,jun=@jun,shi=@shi,ling=@ling,xny=@xny where id=@id";
            SqlParameter[] parms = new SqlParameter[]
            {
                new SqlParameter("@accuracycarno", Info.AccuracyCarNO ?? string.Empty),
                new SqlParameter("@jing", Info.Jing),
                new SqlParameter("@jun", Info.Jun),
                new SqlParameter("@shi", Info.Shi),
                new SqlParameter("@ling", Info.Ling),
                new SqlParameter("@xny", Info.XNY),
                new SqlParameter("@id", Info.id)
            };
            int ret = MSSQL.ExecuteNonQueryText(strSql, parms);
            return ret > 0;
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public bool AddFreeOut(FreeOutCarNO Info)
        {
            // id is not in the column list; the database supplies it.
            string strSql = "insert into freeoutcarno (accuracycarno,jing,jun,shi,ling,xny) values(@accuracycarno,@jing,@jun,@shi,@ling,@xny)";
            SqlParameter[] parms = new SqlParameter[]
            {
                new SqlParameter("@accuracycarno", Info.AccuracyCarNO ?? string.Empty),
                new SqlParameter("@jing", Info.Jing),
                new SqlParameter("@jun", Info.Jun),
                new SqlParameter("@shi", Info.Shi),
                new SqlParameter("@ling", Info.Ling),
                new SqlParameter("@xny", Info.XNY)
            };
            int ret = MSSQL.ExecuteNonQueryText(strSql, parms);
            return ret > 0;
        }


        /// <summary>
        /// 获取数据保存管理
        /// </summary>
        /// <returns></returns>
        public DataManageSetting GetDataManageSetting()
        {
            // Uses the same newest-first, single-row read as GetFreeOut.
            string strSql = "select * from datamanagesetting order by id desc";
            DataTable dt = MSSQL.GetDataTableText(strSql, null);
            DataManageSetting Info = new DataManageSetting();
            if (dt != null && dt.Rows.Count > 0)
            {
                Info.id = int.Parse(dt.Rows[0]["id"].ToString());
                // The dataarchiveserver column fills DataArchiveServerIP, and its text is copied
                // as stored with no checking.
                Info.DataArchiveServerIP = dt.Rows[0]["dataarchiveserver"].ToString();
                Info.ActiveFlag = bool.Parse(dt.Rows[0]["activeflag"].ToString());
                // Each day count goes through int.Parse, so a NULL or non-integer value in any of
                // these columns throws a FormatException instead of returning a partial entity.
                Info.PicSaveDays = int.Parse(dt.Rows[0]["picsavedays"].ToString());
                Info.RecordInSaveDays = int.Parse(dt.Rows[0]["recordinsavedays"].ToString());
                Info.RecordOutSaveDays = int.Parse(dt.Rows[0]["recordoutsavedays"].ToString());
                Info.RecordArchiveSaveDays = int.Parse(dt.Rows[0]["recordarchivesavedays"].ToString());
                Info.EventLogSaveDays = int.Parse(dt.Rows[0]["eventlogsavedays"].ToString());
                Info.OffineRecordSaveDays = int.Parse(dt.Rows[0]["offinerecordsavedays"].ToString());

            }
            return Info;
        }

        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public bool EditDataManageSetting(DataManageSetting Info)
        {
            // All eight setting columns are overwritten together. A caller changing one value must
            // first load the rest through GetDataManageSetting, or the others are replaced by
            // whatever Info holds.
            string strSql = @"update datamanagesetting set 
                                            dataarchiveserver=@dataarchiveserver,
                                            activeflag=@activeflag,
                                            picsavedays=@picsavedays,
                                            recordinsavedays=@recordinsavedays,
                                            recordoutsavedays=@recordoutsavedays,
                                            recordarchivesavedays=@recordarchivesavedays,
                                            eventlogsavedays=@eventlogsavedays,
                                            offinerecordsavedays=@offinerecordsavedays
                                            where id=@id";
            // The flag is sent as a bool here but as the string "1" or "0" in
            // AddDataManageSetting, so both forms must convert to the activeflag column's type.
            SqlParameter[] parms = new SqlParameter[]
            {
                new SqlParameter("@dataarchiveserver", Info.DataArchiveServerIP ?? string.Empty),
                new SqlParameter("@activeflag", Info.ActiveFlag),
                new SqlParameter("@picsavedays", Info.PicSaveDays),
                new SqlParameter("@recordinsavedays", Info.RecordInSaveDays),
                new SqlParameter("@recordoutsavedays", Info.RecordOutSaveDays),
                new SqlParameter("@recordarchivesavedays", Info.RecordArchiveSaveDays),
                new SqlParameter("@eventlogsavedays", Info.EventLogSaveDays),
                new SqlParameter("@offinerecordsavedays", Info.OffineRecordSaveDays),
                new SqlParameter("@id", Info.id)
            };
            int ret = MSSQL.ExecuteNonQueryText(strSql, parms);
            // False when no row has Info.id, because the WHERE clause then matches nothing.
            return ret > 0;
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public bool AddDataManageSetting(DataManageSetting Info)
        {
            // The column list matches EditDataManageSetting's, minus id, so a new setting column
            // has to be added to both statements and to GetDataManageSetting.
            string strSql = @"insert into datamanagesetting ( 
                                            dataarchiveserver,
                                            activeflag,
                                            picsavedays,
                                            recordinsavedays,
                                            recordoutsavedays,
                                            recordarchivesavedays,
                                            eventlogsavedays,
                                            offinerecordsavedays)
                                             values(@dataarchiveserver,@activeflag,@picsavedays,@recordinsavedays,@recordoutsavedays,@recordarchivesavedays,@eventlogsavedays,@offinerecordsavedays)";
            SqlParameter[] parms = new SqlParameter[]
            {
                new SqlParameter("@dataarchiveserver", Info.DataArchiveServerIP ?? string.Empty),
                new SqlParameter("@activeflag", Info.ActiveFlag ? "1" : "0"),
                new SqlParameter("@picsavedays", Info.PicSaveDays),
                new SqlParameter("@recordinsavedays", Info.RecordInSaveDays),
                new SqlParameter("@recordoutsavedays", Info.RecordOutSaveDays),
                new SqlParameter("@recordarchivesavedays", Info.RecordArchiveSaveDays),
                new SqlParameter("@eventlogsavedays", Info.EventLogSaveDays),
                new SqlParameter("@offinerecordsavedays", Info.OffineRecordSaveDays)
            };
            int ret = MSSQL.ExecuteNonQueryText(strSql, parms);
            // True when the insert affected at least one row; GetDataManageSetting returns the new
            // row only while it holds the highest id.
            return ret > 0;
        }


    }
}
