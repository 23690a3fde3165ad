/*
 * Three file formats with implicit values: Raw 0, Bmp 1, Jpeg 2.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumMVFileType
	{
		Raw,
		Bmp,
		Jpeg,
	}
}
