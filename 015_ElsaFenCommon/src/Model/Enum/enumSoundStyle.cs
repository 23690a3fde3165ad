/*
 * HardWare is 0, so a default value reads as HardWare, not SoftWare.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumSoundStyle
	{
		SoftWare = 1,
		HardWare = 0
	}
}
