namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// Explicit values 1 to 9; zero matches no member. The ini section of a member is the name of the
	/// first member with its value (INI.Read), so SoftConfig and SyncTimer read [Options] and DB reads [Setting].
	/// </summary>
	public enum enumSystemConfig
	{
		Setting = 1,
		Options = 2,
		Service = 3,
		Net = 4,
		Component = 5,
		DeviceType = 6,
		ChargingStandard = 7,
		Screen = 8,
		// 调用方使用的成员
		MSMQ = 9,
		SoftConfig = Options,
		DB = Setting,
		SyncTimer = Options,
	}
}
