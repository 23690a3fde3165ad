namespace Framework.Global.Enviroment
{
    /// <summary>
    /// Commands sent to terminals; the numbers are explicit, so new commands must take unused
    /// values rather than shift existing ones.
    /// </summary>
    public enum TerminalOrder
    {
        /// <summary>
        /// 可用
        /// </summary>
        Enable = 0,
        /// <summary>
        /// 禁用
        /// </summary>
        Disable = 1,
        /// <summary>
        /// 连接
        /// </summary>
        Connect = 2,
        /// <summary>
        /// 断开连接
        /// </summary>
        Disconnect = 3,
        /// <summary>
        /// 重启
        /// </summary>
        Reboot = 4,
        /// <summary>
        /// 电源关闭
        /// </summary>
        PowerOff = 5,
        /// <summary>
        /// 同步时间
        /// </summary>
        SyncTime = 6,
        /// <summary>
        /// 同步数据
        /// </summary>
        SyncData = 7,
        /// <summary>
        /// 下载数据
        /// </summary>
        DownloadLogs = 8,
        /// <summary>
        /// 下载考勤照片
        /// </summary>
        DownloadAttPhoto = 9,
        /// <summary>
        /// 打开门禁装置
        /// </summary>
        OpenDoor = 10,
        /// <summary>
        /// 打开逾时自动上传
        /// </summary>
        OpenSync = 11,
        /// <summary>
        /// 关闭逾时自动上传
        /// </summary>
        CloseSync = 12,  
        /// <summary>
        /// 重置策略
        /// </summary>
        ResetPolicy = 13,
        /// <summary>
        /// 合并策略
        /// </summary>
        MergePolicy = 14,
    }
}
