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
		None = 4
	}
}
