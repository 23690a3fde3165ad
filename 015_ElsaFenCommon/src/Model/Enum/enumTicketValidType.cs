namespace ElsaFen.Common.Model.Enum
{
	public enum enumTicketValidType
	{
		/// <summary>
		/// Normal is 0; values 1 to 8 each name a separate reason a ticket fails validation.
		/// </summary>
		Normal = 0,

		/// <summary>
		/// 已打印的不合法票
		/// </summary>
		IsPrinted = 1,

		/// <summary>
		/// 已分发未使用的不合法票
		/// </summary>
		IsDistributed = 2,

		/// <summary>
		/// 已使用的不合法票
		/// </summary>
		IsUsed = 3,

		/// <summary>
		/// 已注销的不合法票
		/// </summary>
		IsCanceled = 4,

		/// <summary>
		/// 有效期过期
		/// </summary>
		IsExpired = 5,

		/// <summary>
		/// 当前时间无效
		/// </summary>
		IsNotValiateDate = 6,

		/// <summary>
		/// 已锁定的票据，不能再次使用
		/// </summary>
		IsLocked = 7,

		/// <summary>
		/// 已回收的票据，不能再次使用了
		/// </summary>
		IsReturn = 8
	}
}
