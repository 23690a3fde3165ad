/*
 * Printer states 0 to 4; View holds the zero default value.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumPrinterStatus
	{
		View = 0,
		Normal = 1,
		Working = 2,
		Warning = 3,
		Error = 4,
	}
}
