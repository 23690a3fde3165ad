namespace Framework.Global.Enviroment
{
    /// <summary>
    /// 登记方式
    /// </summary>
    public enum TemplateType
    {
        /// <summary>
        /// 密码
        /// </summary>
        Password = 1,
        /// <summary>
        /// 指纹
        /// </summary>
        FingerPrinter = 2,
        /// <summary>
        /// 卡
        /// </summary>
        Card = 3


    }
}
