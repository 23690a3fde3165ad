namespace Framework.Global.Enviroment
{
    /// <summary>
    /// 定义报警类型
    /// </summary>
    public enum TerminalAction
    {
        /// <summary>
        /// 门禁报警,参数中包含具体报警原因
        /// </summary>
        Door = 0,
        /// <summary>
        /// 设备报警,参数中包含具体报警原因
        /// </summary>
        Alarm = 1,
        /// <summary>
        /// 新用户号:参数中包含登记用户的个数
        /// </summary>
        NewUser = 2,
        /// <summary>
        /// 设备上删除指纹，以便及时删除设备无法联接时产生的待删除指纹
        /// </summary>
        DeleteFinger=3,
        /// <summary>
        /// 登记一枚新的指纹
        /// </summary>
        EnrollFinger=4,
        /// <summary>
        /// 登记人脸
        /// </summary>
        EnrollFace=5,
        /// <summary>
        /// 指纹比对
        /// </summary>
        Identify=6
        
    }
}
