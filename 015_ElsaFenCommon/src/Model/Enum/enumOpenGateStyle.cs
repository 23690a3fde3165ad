/*
 * Only two values exist, Confirm 0 and Auto 1, and the other seven members alias them.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumOpenGateStyle
	{
		Auto = 1,//自动开闸
		Confirm = 0,//人工确认开闸
		// 调用方使用的成员
		OpenAuto = Auto,
		Send = Auto,
		AutoOpenGate = Auto,
		ReceiveDirectOpen = Auto,
		IP_TTS = Auto,
		IP_Option = Confirm,
		硬件控制 = Auto,
	}
}
