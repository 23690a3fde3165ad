namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// MC is 1 and TC is 3; 2 is unused, and 0 is None.
	/// </summary>
	public enum enumUIBizType
	{
		None = 0,

		/// <summary>
		/// 月票停车管理
		/// </summary>
		MC = 1,

		/// <summary>
		/// 余额停车管理
		/// </summary>
		TC = 3
	}
}
