namespace Framework.ModelBase
{
    /// <summary>
    /// 备份类型
    /// </summary>
    public enum ServerType
    {
        /// <summary>
        /// Postgres
        /// </summary>
        
        Postgres = 0,
        /// <summary>
        /// MSSQL
        /// </summary>
        MSSQL=1,
        PostgreSql = Postgres,
        MSSqlServer = MSSQL
       
    }
}
