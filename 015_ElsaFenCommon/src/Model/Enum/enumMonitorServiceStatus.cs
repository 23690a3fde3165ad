/*
 * Monitor service states with explicit values 1 to 5; zero matches no member.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumMonitorServiceStatus
	{
		Running = 1,
        Stopped = 2,
        DatabaseConnectFailed = 3,
		GettingOffLineRecord = 4,
		Staring = 5,
	}
}
