namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// Explicit numbers 0 to 17 with no gaps; SetDeviceMode is 0 and thus the default command.
	/// </summary>
	public enum enumSetWorkMode
	{
		SetDeviceMode = 0,//设置设备工作模式
		SetReaderMode = 1,//设置读卡模式
		SetFullFlag = 2,//设置为满位
		SetNotFullFlag = 3,//设置为非满位
		OpenGate = 4,//强行开闸
		CloseGate = 5,//强行关闸
		StopGate = 6,//强行停闸
		InCard = 7,//发入场卡
		OutCard = 8,//发出场卡
		SoundValid = 9,//开启声音
		SoundInValid = 10,//关闭声音
		IDCardValid = 11,//允许刷身份证进场
		IDCardInValid = 12,//禁止刷身份证进场
		ResetDG = 13,//复位双龙设备
		ForbiddentakeTempCard = 14,//禁止出临时卡
		AllowtakeTempCard = 15,//允许出临时卡
		OpenDoubleGate = 16,//双龙设备打开双龙路
		HasRecogniseAllowToPickCard = 17,//拍照后允许出卡
		// 调用方使用的成员
		Temp = OpenGate,
		ScanAndManualUnlock = OpenGate,
	}
}
