/*
 * Card read kinds with values 1 and 2; zero matches no member.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumReadCardType
	{
		Normal = 1,
		BeforeWriteCard = 2
	}
}
