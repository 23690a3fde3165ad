/*
 * Record direction is In 1 or Out 2; zero matches no member.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumRecordType
	{
		In = 1,
		Out = 2,
	}
}
