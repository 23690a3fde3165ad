/*
 * Plugin states 0 to 3; Running holds the zero default value.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumPluginState
	{
		Running = 0,
		Stopped = 1,
		Paused = 2,
		Unkown = 3
	}
}
