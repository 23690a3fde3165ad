/*
 * Card states are -1, 1, 2 and 3; zero, the default, matches no member.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumSpecialCardStatus
	{
		Invaliable = -1,
		Issued = 1,
		Settled = 2,
		Quited = 3
	}
}
