/*
 * Thread start modes are BySystem 1 and ByHand 2; zero matches no member.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumStartThreadMode
	{
		BySystem = 1,
		ByHand = 2,
	}
}
