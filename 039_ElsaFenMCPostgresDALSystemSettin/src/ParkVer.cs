/*
 * Reads and writes the park_ver table with hand-built SQL, on top of what BaseDAL<ParkVer>
 * provides. Get maps the row with the highest id into a ParkVer. Set inserts one row, passing text
 * values through EscapeText and writing dates as text literals. Both methods go through the
 * Postgres text-command helpers.
 */
using Framework.DBAccess;
using Framework.ModelBase;
using System;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.PostgresDAL.SystemSetting
{
    public class ParkVer:BaseDAL<ElsaFen.Common.Entities.ParkVer>,IParkVer
    {
        /// <summary>
        /// Rows come back newest id first and only row 0 is mapped, so the highest id wins. An
        /// empty table yields a fresh ParkVer with its fields unset.
        /// </summary>
        public ElsaFen.Common.Entities.ParkVer Get()
        {
            string sql = @"SELECT ID
                                  ,ver_name
                                  ,ver
                                  ,ver_time
                                  ,creat_time
                                  ,last_update_time
                                  ,remark
                              FROM park_ver order by id desc";
            ElsaFen.Common.Entities.ParkVer model = new ElsaFen.Common.Entities.ParkVer();
            System.Data.DataTable dt = Postgres.GetDataTableText(sql);
            if (dt.Rows.Count > 0)
            {
                // A NULL id or date reads as an empty string through ToString, which makes
                // int.Parse or DateTime.Parse throw FormatException. A NULL remark instead becomes
                // an empty string.
                model.id = int.Parse(dt.Rows[0]["id"].ToString());
                model.VerName = dt.Rows[0]["ver_name"].ToString();
                model.Ver = dt.Rows[0]["ver"].ToString();
                model.VerTime = DateTime.Parse(dt.Rows[0]["ver_time"].ToString());
                model.LastUpdateTime = DateTime.Parse(dt.Rows[0]["last_update_time"].ToString());
                model.DataBaseCreateTime = DateTime.Parse(dt.Rows[0]["creat_time"].ToString());
                model.Remark = dt.Rows[0]["remark"].ToString();
            }
            return model;
        }

        public bool Set(ElsaFen.Common.Entities.ParkVer ver)
        {
            string sql = @"INSERT INTO park_ver
                                           (id,ver_name
                                           ,ver
                                           ,ver_time
                                           ,creat_time
                                           ,last_update_time
                                           ,remark)
                                     VALUES
                                           ({6},'{0}','{1}','{2}','{3}','{4}','{5}') RETURNING id";
            // Dates are written as quoted text to whole seconds, so fractions are dropped; for
            // example, 08:30:15.900 is stored as 08:30:15.
            string verTime = ver.VerTime.ToString("yyyy-MM-dd HH:mm:ss");
            string dbTime = ver.DataBaseCreateTime.ToString("yyyy-MM-dd HH:mm:ss");
            string lastTime = ver.LastUpdateTime.ToString("yyyy-MM-dd HH:mm:ss");
            // An id of zero is replaced by the next id after the current highest, so an unset id never becomes row 0. Single quotes in
            // text fields are doubled to keep the literals closed.
            sql = string.Format(sql, EscapeText(ver.VerName), EscapeText(ver.Ver), verTime, dbTime, lastTime, EscapeText(ver.Remark), ver.id == 0 ? "(SELECT COALESCE(MAX(id), 0) + 1 FROM park_ver)" : ver.id.ToString());
            // RETURNING id makes the insert yield the new id as a scalar, and success is reported
            // only when that result is non-null.
            object i = Postgres.ExecuteScalarText(sql);
            return i != null;
        }

        /// <summary>
        /// Doubles each single quote, so it's becomes it''s. Null stays null, and string.Format
        /// then writes it as the empty literal ''.
        /// </summary>
        private static string EscapeText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
