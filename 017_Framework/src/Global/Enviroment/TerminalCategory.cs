namespace Framework.Global.Enviroment
{
    /// <summary>
    /// 设备系统种类
    /// </summary>
    public enum TerminalCategory
    {
        /// <summary>
        /// Linux设备
        /// </summary>
        Linux = 1,
        /// <summary>
        /// MT100设备
        /// </summary>
        MT100 = 2,
        /// <summary>
        /// ZPad设备
        /// </summary>
        ZPad = 11,
   
    }
}
