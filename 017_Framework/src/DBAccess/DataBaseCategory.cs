namespace Framework.DBAccess
{
    /// <summary>
    /// 数据库分类
    /// </summary>
    public enum DataBaseCategory
    {
        /// <summary>
        /// 业务数据库
        /// </summary>
        APP,
        /// <summary>
        /// 历史数据
        /// </summary>
        ARCHIVE,
        /// <summary>
        /// 报表数据库
        /// </summary>
        REPORT
    }

    /// <summary>
    /// 数据库服务器类型
    /// </summary>
    public enum ServerType
    {
        /// <summary>
        /// MSSQL
        /// </summary>
        MSSQL = 1,
        /// <summary>
        /// Postgres
        /// </summary>
        Postgres = 0
    }
}
