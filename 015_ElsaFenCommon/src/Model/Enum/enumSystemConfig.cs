namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// Explicit values 1 to 8; zero matches no member.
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
	}
}
