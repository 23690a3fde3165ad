/*
 * Print states 0 to 2; a default value reads as Normal.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumPrintStatus
    {
		Normal = 0,
		Printing = 1,
		Canceled = 2,
	}
}
