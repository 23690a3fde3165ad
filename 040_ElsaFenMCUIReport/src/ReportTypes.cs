/*
 * Builds the lists of reports a user can pick from, one list for employee reports and one for
 * attendance reports. Each entry pairs an id string used with the back end, a display name looked
 * up under that same id in the supplied ResourcesManagement, and a report object held as dynamic.
 * Both factory methods create new entries and new report instances on every call. The fixed order
 * of entries determines each report's list index.
 */
using System.Collections.Generic;
using System.Text;
using DevExpress.XtraReports.UI;
using Framework.Language;

namespace ElsaFen.MC.UI.Report
{
    /// <summary>
    /// 报表类型
    /// </summary>
    public class ReportTypes
    {
        /// <summary>
        /// 与后台交互
        /// </summary>
        private string actualValue;
        /// <summary>
        /// Report id; the factories use the same strings as the ReportID constants, e.g.
        /// "AttendanceReport_03" for CarInReport.
        /// </summary>
        public string ActualValue
        {
            get { return actualValue; }
            set { actualValue = value; }
        }
        /// <summary>
        /// 显示名称
        /// </summary>
        private string dispalyname;
        /// <summary>
        /// Name shown to the user; the factories fill it from the resource manager, using
        /// ActualValue as the key.
        /// </summary>
        public string DispalyName
        {
            get { return dispalyname; }
            set { dispalyname = value; }
        }
        /// <summary>
        /// 显示报表
        /// </summary>
        private dynamic dispalyReport;
        /// <summary>
        /// Holds a report instance as dynamic, so callers reach its members (PageTitle,
        /// InitReport, GetReportData...) at run time.
        /// </summary>
        public dynamic DispalyReport
        {
            get { return dispalyReport; }
            set { dispalyReport = value; }
        }
        /// <summary>
        /// 获取员工报表类型
        /// </summary>
        /// <returns></returns>
        public static List<ReportTypes> GetEmployeeReportType(ResourcesManagement crm)
        {
            // Two entries in fixed order: index 0 is EmployeeReport_01 with
            // EmployeeReportMultiRowFormat, and index 1 is EmployeeReport_02 with
            // EmployeeReportFormat. The initializers set the private fields directly, which has
            // the same effect as setting the properties.
            return new List<ReportTypes>
            {
                new ReportTypes
                    {
                        // The display-name key equals ActualValue, so adding a report needs a
                        // resource string under the new id as well as a new report class.
                        ActualValue = "EmployeeReport_01", dispalyname = crm.GetString("EmployeeReport_01",""), dispalyReport=new ElsaFen.UI.Report.EmployeeReport.EmployeeReportMultiRowFormat()
                    },
                new ReportTypes
                    {
                        ActualValue = "EmployeeReport_02", dispalyname = crm.GetString("EmployeeReport_02",""), dispalyReport=new ElsaFen.UI.Report.EmployeeReport.EmployeeReportFormat()
                    },
            };
        }

        /// <summary>
        /// 获取考勤类型
        /// </summary>
        /// <returns></returns>
        public static List<ReportTypes> GetAttendanceeReportType(ResourcesManagement crm)
        {
            // Ten entries, AttendanceReport_01 through _10, each with its own AttendanceReport
            // class; every call constructs all ten reports. A null crm throws
            // NullReferenceException while the first entry is being built.
            return new List<ReportTypes>
            {
                new ReportTypes
                    {
                        // Because DispalyReport is dynamic, nothing here checks that these classes
                        // share the members callers use; a mismatch fails only when that member is
                        // invoked at run time.
                        ActualValue = "AttendanceReport_01", dispalyname = crm.GetString("AttendanceReport_01",""), dispalyReport=new ElsaFen.MC.UI.Report.AttendanceReport.CarIssueReport()
                    },
                new ReportTypes
                    {
                        ActualValue = "AttendanceReport_02", dispalyname = crm.GetString("AttendanceReport_02",""), dispalyReport=new ElsaFen.MC.UI.Report.AttendanceReport.CarDeferReport()
                    },
                new ReportTypes
                    {
                        ActualValue = "AttendanceReport_03", dispalyname = crm.GetString("AttendanceReport_03",""), dispalyReport=new ElsaFen.MC.UI.Report.AttendanceReport.CarInReport()
                    },
                new ReportTypes
                    {
                        ActualValue = "AttendanceReport_04", dispalyname = crm.GetString("AttendanceReport_04",""), dispalyReport=new ElsaFen.MC.UI.Report.AttendanceReport.CarChargeReport()
                    },
                new ReportTypes
                    {
                        ActualValue = "AttendanceReport_05", dispalyname = crm.GetString("AttendanceReport_05",""), dispalyReport=new ElsaFen.MC.UI.Report.AttendanceReport.FinancialStatementsReport()
                    },
                new ReportTypes
                    {
                        ActualValue = "AttendanceReport_06", dispalyname = crm.GetString("AttendanceReport_06",""), dispalyReport=new ElsaFen.MC.UI.Report.AttendanceReport.UserWorkReport()
                    },
                new ReportTypes
                    {
                        ActualValue = "AttendanceReport_07", dispalyname = crm.GetString("AttendanceReport_07",""), dispalyReport=new ElsaFen.MC.UI.Report.AttendanceReport.DiscountReport()
                    },
                new ReportTypes
                    {
                        ActualValue = "AttendanceReport_08", dispalyname = crm.GetString("AttendanceReport_08",""), dispalyReport=new ElsaFen.MC.UI.Report.AttendanceReport.CarChargeTJReport()
                    },
                new ReportTypes
                    {
                        ActualValue = "AttendanceReport_09", dispalyname = crm.GetString("AttendanceReport_09",""), dispalyReport=new ElsaFen.MC.UI.Report.AttendanceReport.DiscountTJReport()
                    },
                                    new ReportTypes
                    {
                        ActualValue = "AttendanceReport_10", dispalyname = crm.GetString("AttendanceReport_10",""), dispalyReport=new ElsaFen.MC.UI.Report.AttendanceReport.CarInOutTJReport()
                    }
            };
        }
    }
}
