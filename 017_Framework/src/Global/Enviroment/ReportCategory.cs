namespace Framework.Global.Enviroment
{
    /// <summary>
    /// 报表类别
    /// </summary>
    public enum ReportCategory
    {
        /// <summary>
        /// 人事报表
        /// </summary>
        EmployeeReport,
        /// <summary>
        /// 考勤报表
        /// </summary>
        AttReport,
        /// <summary>
        /// 门禁报表
        /// </summary>
        AccessReport
    }
}
