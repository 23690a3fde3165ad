namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// None is 0 and marks an unknown type; X56 is 2.
	/// </summary>
	public enum enumTicketPrinterType
	{
		/// <summary>
		/// 未知
		/// </summary>
		None = 0,
		/// <summary>
		/// 自定义类型
		/// </summary>
		Custom = 1,
		/// <summary>
		/// X56
		/// </summary>
		X56 = 2,
	}
}
