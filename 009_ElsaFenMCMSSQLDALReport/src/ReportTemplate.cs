using System;
using System.Collections.Generic;
using ElsaFen.MC.IDAL;
using Framework.DBAccess;
using System.Data.SqlClient;
using System.Data;
using ElsaFen.Common.Entities;
#if POSTGRESDAL
using MSSQL = Framework.DBAccess.Postgres;
namespace ElsaFen.MC.PostgresDAL.Report
#else
namespace ElsaFen.MC.MSSQLDAL.Report
#endif
{
    public class ReportTemplate : BaseDAL<Common.Entities.ReportTemplate>, IReportTemplate
    {
        public List<ElsaFen.Common.Entities.ReportTemplate> GetAll()
        {
            // Columns are read by name below, so the table must keep id, name, title, template and
            // reportid.
            string strSql = "select * from reporttemplate";
            DataTable dt = MSSQL.GetDataTableText(strSql, null);
            List<Common.Entities.ReportTemplate> list = new List<Common.Entities.ReportTemplate>();
            foreach (DataRow row in dt.Rows)
            {
                Common.Entities.ReportTemplate model = new Common.Entities.ReportTemplate();
                // Convert.ToInt16 of the text throws FormatException on an empty value (including
                // a DBNull id) and OverflowException outside -32768..32767, so one bad row fails
                // the whole call.
                model.ID = Convert.ToInt16(row["id"].ToString());
                model.Name = row["name"].ToString();
                model.Title = row["title"].ToString();
                // The direct cast throws InvalidCastException when the template column holds
                // DBNull.
                model.Template = (byte[])row["template"];
                model.ReportID = row["reportid"].ToString();
                list.Add(model);
            }
            return list;
        }
    }
}
