namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// Values 1, 2 and 4 are distinct bits; zero matches no member.
	/// </summary>
	public enum enumServiceDataMonitorType
	{
		/// <summary>
		/// 脱机记录
		/// </summary>
		OffLine = 1,
		/// <summary>
		/// 联机记录
		/// </summary>
		OnLine = 2,
		/// <summary>
		/// 此记录不会在监控页面进行监听,指的是不需要进行监听,不需要获取脱机记录等问题
		/// </summary>
		NotOnWatch = 4
	}
}
