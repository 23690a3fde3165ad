namespace Framework.Global.Enviroment
{
    /// <summary>
    /// 授权错误代码
    /// </summary>
    public enum ST_ErrorCode
    {
        /// <summary>
        /// 验证条件正确
        /// </summary>
        Correct = 0,
        /// <summary>
        /// 没有打开ZKProto通讯，请先打开ZKProto,再授权 
        /// </summary>
        NotOpenZKProto = 1,
        /// <summary>
        /// 连接ZKProto通讯失败，请检查ZKProto通讯是否已经打开
        /// </summary>
        ConnectZKProtoFailed = 2,
    
    }
}
