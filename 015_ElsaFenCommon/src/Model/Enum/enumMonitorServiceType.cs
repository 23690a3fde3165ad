namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// All uses 99, set well apart from the single-service values 1 and 2.
	/// </summary>
	public enum enumMonitorServiceType
    {
        Data = 1,//数据服务
        Device = 2,//设备服务
        All = 99,//所有服务
    }
}
