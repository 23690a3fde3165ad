namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// Starts at 1; CardDownLoad values 2 to 4 cover add, remove and no action.
	/// </summary>
	public enum enumServiceDataOperationType
	{
		/// <summary>
		/// 刷卡记录
		/// </summary>
		BurshCardRecord = 1,

		/// <summary>
		/// 添加卡片
		/// </summary>
		CardDownLoadAdd = 2,

		/// <summary>
		/// 卡片下载(删除)
		/// </summary>
		CardDownLoadRemove = 3,

		/// <summary>
		/// 卡片下载无操作
		/// </summary>
		CardDownLoadNoAction = 4,

		/// <summary>
		/// 短时间内重复时间入场码刷卡操作
		/// </summary>
		IDNOInReadCardTimeSpan = 5
	}
}
