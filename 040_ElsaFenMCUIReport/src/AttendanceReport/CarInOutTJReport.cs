/*
 * Builds the daily vehicle entry and exit flow report. The constructor lays out a date column and
 * the in and out flow columns with width weights 0.4, 0.3 and 0.3. GetReportData picks the
 * database kind, fetches the table for the template's range and reports its row count as the
 * progress maximum.
 */
using System.Data;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.DeviceRecord;
using Framework.Global.Utilities;
using Framework.Utility;

namespace ElsaFen.MC.UI.Report.AttendanceReport
{
    /// <summary>
    /// 进出场统计报表：每天的入场和出场车流量。
    /// </summary>
    public class CarInOutTJReport : AttendanceTableReport
    {
        public CarInOutTJReport()
        {
            AddColumn("TipDate", "tjdate", 0.4D, Date_EvaluateBinding);
            AddColumn("TipInFlow", "inflow", 0.3D, null);
            AddColumn("TipOutFlow", "outflow", 0.3D, null);
        }

        /// <summary>
        /// Like the query screen, only "MSSQLDAL" under [Net] DAL in Common.ini selects the SQL Server query.
        /// </summary>
        public override object GetReportData(AttendanceReportTemplateEntity templateEntity)
        {
            INIHelper helper = new INIHelper(Application.StartupPath + "/Common.ini");
            // The match is exact and case-sensitive, so any other text, in any letter case,
            // selects Postgres.
            Framework.ModelBase.ServerType serverType = helper.ReadValue("Net", "DAL") == "MSSQLDAL" ? Framework.ModelBase.ServerType.MSSQL : Framework.ModelBase.ServerType.Postgres;
            DataSet ds = new RecordOut().GetReportInOut(ReportDateTimeFormat.convertToDateTime(templateEntity.FormDate), ReportDateTimeFormat.convertToDateTime(templateEntity.ToDate), serverType);
            // If no table comes back, the report prints empty and setMaxValue gets 0.
            DataTable dt = ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
            setMaxValue(dt.Rows.Count);
            return dt;
        }
    }
}
