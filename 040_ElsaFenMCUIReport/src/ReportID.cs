namespace ElsaFen.MC.UI.Report
{
    /// <summary>
    /// 报表ID号
    /// </summary>
    public class ReportID
    {
        /// <summary>
        /// Prefix shared by the employee report IDs below. Each ID is this prefix plus an
        /// underscore and a two-digit number, for example EmployeeReport_01.
        /// </summary>
        public const string EmployeeReortPrefix = "EmployeeReport";

        public const string AttendanceReortPrefix = "AttendanceReort";

        #region 员工报表
        /// <summary>
        /// EmployeeReport_01
        /// </summary>
        public const string EmployeeReport = "EmployeeReport_01";
        /// <summary>
        /// EmployeeReport_02
        /// </summary>
        public const string EmployeeInformationReport = "EmployeeReport_02";
        #endregion

        #region 考勤报表
        /// <summary>
        /// 发车报表
        /// </summary>
        public const string CarIssueReport = "AttendanceReport_01";
        /// <summary>
        /// 延误报表
        /// </summary>
        public const string CarDeferReport = "AttendanceReport_02";
        /// <summary>
        /// 入场报表
        /// </summary>
        public const string CarInReport = "AttendanceReport_03";
        /// <summary>
        /// 计费报表
        /// </summary>
        public const string CarChargeReport = "AttendanceReport_04";
        /// <summary>
        /// 财务对账报表
        /// </summary>
        public const string FinancialStatementsReport = "AttendanceReport_05";
        /// <summary>
        /// 个人工作量报表
        /// </summary>
        public const string UserWorkReport = "AttendanceReport_06";
        /// <summary>
        /// 减免费报表
        /// </summary>
        public const string DiscountReport = "AttendanceReport_07";
        /// <summary>
        /// 收费统计报表
        /// </summary>
        public const string CarChargeTJReport = "AttendanceReport_08";
        /// <summary>
        /// 减免统计报表
        /// </summary>
        public const string DiscountTJReport = "AttendanceReport_09";
        /// <summary>
        /// 进出场统计报表
        /// </summary>
        public const string CarInOutTJReport = "AttendanceReport_10";
        #endregion
    }
}
