namespace Model
{
    /// <summary>
    /// 界面语言，取值为国际电话区号（语言设置默认 86 即中文）
    /// </summary>
    public enum E_Nation
    {
        e_CN = 86,
        CN = e_CN,
        zh_Hans_CN = e_CN,
        e_EN = 44,
        EN = e_EN,
        e_TW = 886,
        TW = e_TW,
        e_TH = 66,
        TH = e_TH,
        e_MX = 52,
        e_TR = 90,
        e_ES = 34,
        e_ID = 62,
        e_VI = 84,
        KO = 82,
        JP = 81,
        RU = 7,
        PT = 351,
    }

    /// <summary>
    /// 出入口标识（通道状态 1、3 为入口，2、4 为出口）
    /// </summary>
    public enum E_InOrOut
    {
        e_Default = 0,
        IN = 1,
        In = IN,
        入场 = IN,
        OUT = 2,
        Out = OUT,
        出场 = OUT,
        全部 = 3,
    }

    /// <summary>
    /// 车辆事件类型，由服务端以数值下发
    /// </summary>
    public enum E_EventType
    {
        e_Default = 0,
        offline = 1,
        失效 = -1,
    }

    /// <summary>
    /// 主窗体中弹出的子窗口
    /// </summary>
    public enum E_WinType
    {
        Login = 1,
        Device = 2,
        实时 = Device,
        UcPasswordEdit = 3,
        WebSocket = 4,
    }

    /// <summary>
    /// 屏显文字颜色
    /// </summary>
    public enum E_ViewColor
    {
        Green = 0,
    }

    /// <summary>
    /// 付款方式（0现金收费、1微信支付、2支付宝支付）
    /// </summary>
    public enum E_PaymentMethod
    {
        cash = 0,
        weChat = 1,
        aliPay = 2,
    }

    /// <summary>
    /// 屏显操作命令
    /// </summary>
    public enum E_ScreenCommand
    {
        None = 0,
    }

    /// <summary>
    /// 黑白名单类型，由服务端以数值下发
    /// </summary>
    public enum E_PlateType
    {
    }

    /// <summary>
    /// 车辆类型的类别，由车辆类型记录的数值转换而来
    /// </summary>
    public enum E_CardTypeType
    {
    }

    /// <summary>
    /// 设备重启类型，由服务端以数值下发
    /// </summary>
    public enum E_ResetType
    {
    }
}
