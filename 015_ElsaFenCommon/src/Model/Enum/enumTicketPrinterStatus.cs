namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// None (0) is the default, meaning unknown; values run consecutively to PaperBlock at 6.
	/// </summary>
	public enum enumTicketPrinterStatus
	{
		/// <summary>
		/// 未知
		/// </summary>
		None = 0,
		/// <summary>
		/// 离线
		/// </summary>
		OffLine = 1,
		/// <summary>
		/// 在线
		/// </summary>
		OnLine = 2,
		/// <summary>
		/// 出错
		/// </summary>
		Error = 3,
		/// <summary>
		/// 纸张即将用完
		/// </summary>
		PaperLittle = 4,
		/// <summary>
		/// 无纸
		/// </summary>
		PaperEmpty = 5,
		PaperBlock = 6
		
	}
}
