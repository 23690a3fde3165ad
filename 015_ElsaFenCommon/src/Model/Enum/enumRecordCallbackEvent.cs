/*
 * Event kinds carried in a notification object. The first ten members take implicit values 0 to 9,
 * and the members from Err onward carry explicit values 10 to 50, so the two ranges meet without
 * overlap or gap.
 */
namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// 通知对象中的类型值
	/// </summary>
	public enum enumRecordCallbackEvent
	{
		/// <summary>
		/// Normal is 0, the default value of this type.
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
		ShowCarNO,//并排车功能，开闸完成后再显示车牌
		// 调用方使用的成员
		Err = 10,
		Ok = 11,
		SendDisplayMessage = 12,
		OpenGate = 13,
		SendCashOrPyunAmount = 14,
		SendFinPreHelp = 15,
		StartProcessChargeRecord = 16,
		ChannelVacant = 17,
		MonthCarOverInFree = 18,
		Update = 19,
		ErrDelay = 20,
		RecogniseFail = 21,
		Notify = 22,
		SHOW_CARD_DETAIL = 23,
		OutPersonQueryDeal = 24,
		QueryByPerson = 25,
		ShowRecord = 26,
		UP_CHARGE_DATA = 27,
		SHOW_RECORD = 28,
		CallHoldCamera = 29,
		CarOut = 30,
		CarNotAuth = 31,
		SavingCharge = 32,
		NoNeedCharged = 33,
		ExpireCardNoCharge = 34,
		LocalRecord = 35,
		TalbeCarSeeking = 36,
		CarAuthOK = 37,
		VisitorOpenGate = 38,
		WitnessOpenGate = 39,
		SoundVisitVoice = 40,
		Refresh = 41,
		WritePlayListFailed = 42,
		Out = 43,
		Message = 44,
		出场放行失败 = 45,
		出场放行成功 = 46,
		出场收费信息反馈 = 47,
		停车费应为0 = 48,
		出场收费显示 = 49,
		车牌称重收费显示 = 50,
	}
}
