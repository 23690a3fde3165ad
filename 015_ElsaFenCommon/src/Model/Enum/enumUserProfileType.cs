namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// Starts at 1, so default 0 matches no profile type.
	/// </summary>
	public enum enumUserProfileType
	{
		/// <summary>
		/// 最常用
		/// </summary>
		LatestedUsed = 1,

		/// <summary>
		/// 快捷菜单
		/// </summary>
		Faviourite = 2,

		/// <summary>
		/// 启动预加载
		/// </summary>
		Startup = 3
	}
}
