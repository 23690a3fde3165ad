namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// Values jump from DataManageServiceIP at 7 to ICNO at 20, leaving 8 to 19 unused.
	/// </summary>
	public enum enumSettingKeyType
	{
	    /// <summary>
	    /// 第一台服务器IP
	    /// </summary>
	    Server1stIP = 1,

		CurrentDBServerSID = 2,
		CurrentDBServerIP = 3,
		CurrentDBServerName = 4,
		CurrentDatabase = 5,
		
		/// <summary>
		/// 消息队列启动名
		/// </summary>
		MQServerName = 6,

		/// <summary>
		/// 数据管理服务端IP
		/// </summary>
		DataManageServiceIP = 7,

		/// <summary>
		/// 多人使用存储IC卡序列号
		/// </summary>
		ICNO = 20,

		/// <summary> 当前数据库版本号
		/// </summary>
		DBVersion = 21
	}
}
