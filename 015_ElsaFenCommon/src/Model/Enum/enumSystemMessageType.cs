namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// 系统级别委托信息
	/// </summary>
	public enum enumSystemMessageType
	{
		/// <summary>
		/// 信息
		/// </summary>
		Information = 1,
		/// <summary>
		/// 警告
		/// </summary>
		Warning = 2,
		/// <summary>
		/// 错误信息
		/// </summary>
		Error = 3,
		/// <summary>
		/// None is 4, not 0, so default 0 matches no member.
		/// </summary>
		None = 4,
		// 调用方使用的成员
		Tips = Information,
		Warn = Warning,
		RecogniseResult = 5,
		Security = 6,
		SystemHaveRestored_Time = 7,
		RunTime = 8,
		出入口退卡相关 = 9,
		StausError = 10,
		Alarm = 11,
		AlterMessage = 12,
		出场消息 = 13,
		警报事件 = 14,
		刷卡无效消息 = 15,
	}
}
