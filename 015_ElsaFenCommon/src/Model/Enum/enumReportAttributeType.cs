/*
 * Report attribute kinds with values 1 to 3; zero matches no member.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumReportAttributeType
	{
		Query = 1,
		Report = 2,
		Analyse = 3
	}
}
