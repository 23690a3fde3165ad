/*
 * Time units numbered implicitly: Second 0, Minute 1, Hour 2.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumTimeUnit
	{
		Second,
		Minute,
		Hour
	}
}
