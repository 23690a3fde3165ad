/*
 * A single printer type with explicit value 7001; zero matches no member.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumPrinterType
	{
		BeiYang = 7001,
	}
}
