using System.Data;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.ChargingStandard;
using Framework.Utility;

namespace ElsaFen.MC.UI.Report.AttendanceReport
{
    /// <summary>
    /// 个人工作量报表：操作员在各岗亭、各班次的上班和下班时间。
    /// </summary>
    public class UserWorkReport : AttendanceTableReport
    {
        public UserWorkReport()
        {
            AddColumn("TipUserName", "auth_user_name", 0.16D, null);
            AddColumn("TipWorkStationIP", "pavilio_name", 0.16D, null);
            AddColumn("TipBC", "shift_definition_name", 0.14D, null);
            AddColumn("TipBeginDate", "start_time", 0.2D, DateTime_EvaluateBinding);
            AddColumn("TipEndDate", "end_time", 0.2D, EndTime_EvaluateBinding);
            AddColumn("TipRemark", "remark", 0.14D, null);
        }

        /// <summary>
        /// setMaxValue must be set before this is called; it receives the row count.
        /// </summary>
        public override object GetReportData(AttendanceReportTemplateEntity templateEntity)
        {
            UserWorkRecord bll = new UserWorkRecord();
            DataSet ds = bll.GetReportData("", templateEntity.CarNO, ReportDateTimeFormat.convertToDateTime(templateEntity.FormDate), ReportDateTimeFormat.convertToDateTime(templateEntity.ToDate));
            DataTable dt = ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
            setMaxValue(dt.Rows.Count);
            return dt;
        }

        /// <summary>
        /// A shift still on duty has an end time before 2000 and prints blank, as on the query screen.
        /// </summary>
        private void EndTime_EvaluateBinding(object sender, DevExpress.XtraReports.UI.BindingEventArgs e)
        {
            if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()) && ReportDateTimeFormat.convertToDateTime(e.Value).Year < 2000)
            {
                e.Value = null;
            }
            DateTime_EvaluateBinding(sender, e);
        }
    }
}
