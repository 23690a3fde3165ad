namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// OK is 0; OperatorFailed jumps to 31, leaving 5 to 30 unused.
	/// </summary>
	public enum enumServiceDeviceAccessResultType
	{
		/// <summary>
		/// 成功
		/// </summary>
		OK = 0,
		/// <summary>
		/// 端口出错
		/// </summary>
		PortError = 1,
		/// <summary>
		/// 设备无响应
		/// </summary>
		DeviceNoResponse = 2,
		/// <summary>
		/// 无记录
		/// </summary>
		NoRecord = 3,
		/// <summary>
		/// 未在监控范围内
		/// </summary>
		NotOnWatch = 4,
		/// <summary>
		/// 操作失败
		/// </summary>
		OperatorFailed = 31
	}
}
