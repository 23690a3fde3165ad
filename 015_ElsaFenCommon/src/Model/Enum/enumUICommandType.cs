namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// None is 0; values 1 to 4 pick how the command is run.
	/// </summary>
	public enum enumUICommandType
	{
		None = 0,

		/// <summary>
		/// 标准命令
		/// </summary>
		Normal = 1,

		/// <summary>
		/// 调用exe文件
		/// </summary>
		ExternalCommand = 2,

		/// <summary>
		/// 调出htm
		/// </summary>
		ExternalLink = 3,

		/// <summary>
		/// 调用系统功能
		/// </summary>
		VMCommand = 4
	}
}
