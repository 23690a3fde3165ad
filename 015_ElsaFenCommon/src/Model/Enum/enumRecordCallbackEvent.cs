namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// 通知对象中的类型值
	/// </summary>
	public enum enumRecordCallbackEvent
	{
		/// <summary>
		/// Implicit values from 0: Normal is 0 and ShowCarNO is 9; order matters.
		/// </summary>
		Normal,//设置图像
		OnlyShowRecord,//图像只现实提示信息
		MessageShowNormal,//设置信息文字为正常色
		MessageShowAlarm,//设置信息文字为警告色
		ReviseCarNO,//弹出修改车牌指令
		ManualQuery,//弹出手工查询指令
		NormalMonthCar,//正常月票指令
		SetRecord,//通知对象将保存Record
		OpenGateConfirmAgain,//提示用户是否确认开闸
		ShowCarNO//并排车功能，开闸完成后再显示车牌
	}
}
