/*
 * Money is set to 1, so the rest count on: UnionPay 2 through Other 5.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumPayType
	{
		Money = 1,
		UnionPay,
		WeiXin,
		ZhiFuBao,
		Other
	}
}
