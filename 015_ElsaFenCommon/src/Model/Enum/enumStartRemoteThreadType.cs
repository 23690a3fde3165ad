/*
 * Thread start results 1 to 5; the upper-case members are aliases of four of them.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumStartRemoteThreadType
	{
		OK = 1,
		HasStarted = 2,
		HasStopped = 3,
		Fail = 4,
		NoDevice = 5,
		// 调用方使用的成员
		ALREADY_START = HasStarted,
		NO_DEVICE = NoDevice,
		SUCCESSFUL = OK,
		ALREADY_STOP = HasStopped,
	}
}
