/*
 * Loads citizen records from SQL Server. GetLastInfo formats a time bound into a query for
 * verified rows newer than that time, runs it through MSSQL.GetDataTableText and maps only the
 * newest row with GetInfo, returning null when nothing matches.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Framework.DBAccess;
using Framework.IDALBase;
using Framework.Utility;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.MSSQLDAL.DeviceRecord
{
    /// <summary>
    /// 护照信息
    /// </summary>
    public class RecordCitizen : BaseDAL<T_Citizen>, IRecordCitizen
    {
        //查询最后一条未检测数据
        public T_Citizen GetLastInfo(DateTime dt)
        {
            T_Citizen Info = null;
              // Because rows are sorted by f_verifytime descending, row 0 is the most recent
              // verified record.
              string sql = " select * from  t_citizen  where  f_verified<>0 and f_verifytime> '{0}' order  by f_verifytime desc";
            // The time is written to the second, so rows verified within the same second as dt are
            // excluded.
            sql=  string.Format(sql, dt.ToString("yyyy-MM-dd HH:mm:ss"));
            DataTable tb = MSSQL.GetDataTableText(sql, null);
            if (tb.Rows.Count > 0)
            {
                Info = GetInfo (tb.Rows[0]);
            }
            return Info;
        }

        #region 私有 函数

        private T_Citizen GetInfo(DataRow dr)
        {
            var Info = new T_Citizen();
            try
            {
                Info.F_ID = dr["f_id"].ToString();
                Info.F_Name = dr["f_name"].ToString();
                Info.F_Sex = dr["f_sex"].ToString();
                Info.F_Nation = dr["f_nation"].ToString();
                Info.F_Birth = dr["f_birth"].ToString();
                Info.F_Addr = dr["f_addr"].ToString();
                Info.F_Depart = dr["f_depart"].ToString();
                Info.F_Time = dr["f_time"].ToString();
                Info.F_VerifyTime = dr["f_verifyTime"].ToString();
                // Any exception while reading fields is swallowed, so fields after the failing one
                // keep their defaults and the partly filled object is still returned.
                Info.F_Verified = dr["f_verified"] == null ? 0 : int.Parse(dr["f_verified"].ToString());
                WriteException.PrintLog(Info.F_Verified.ToString());
            }
            catch (Exception)
            {
            }
            return Info;
        }

        #endregion
    }
}
