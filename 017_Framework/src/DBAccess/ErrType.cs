namespace Framework.DBAccess
{
    /// <summary>
    /// 数据处理层异常类型
    /// </summary>
    public enum ErrType
    {
        /// <summary>
        /// 事务处理异常
        /// </summary>
        TransactionError = -51,
        /// <summary>
        /// 数据库通讯异常
        /// </summary>
        DatabaseError = -52
    }
}
