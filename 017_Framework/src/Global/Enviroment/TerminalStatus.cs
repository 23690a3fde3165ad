namespace Framework.Global.Enviroment
{
    /// <summary>
    /// 设备状态
    /// </summary>
    public enum TerminalStatus
    {
        /// <summary>
        /// 禁用
        /// </summary>
        Disabled = 1,
        /// <summary>
        /// 可用
        /// </summary>
        Enabled = 2,
        /// <summary>
        /// 断开
        /// </summary>
        Disconnected = 3,
        /// <summary>
        /// 已连接
        /// </summary>
        Connected = 4,
        /// <summary>
        /// 设备正下载数据
        /// </summary>
        Downloading = 5,
        /// <summary>
        /// 设备报警中
        /// </summary>
        Alarming = 6,
        /// <summary>
        /// 门为打开状态
        /// </summary>
        DoorOpen = 7,
        /// <summary>
        /// 门为关闭状态
        /// </summary>
        DoorClose = 8,
    }
}
