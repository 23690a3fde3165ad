namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// CHS is 0 and so the default; declaration order fixes each number.
	/// </summary>
	public enum enumLanguageType
	{
		/// <summary>
		/// 简体中文:yn||zh
		/// </summary>
		CHS,

		/// <summary>
		/// 繁体中文:hk||tw
		/// </summary>
		Big5,

		/// <summary>
		/// 英文：us
		/// </summary>
		Eng,
	}
}
