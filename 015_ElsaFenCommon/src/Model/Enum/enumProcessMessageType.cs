/*
 * Process message kinds with explicit values 1 to 3; zero matches no member.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumProcessMessageType
	{
        Information = 1,
        Progress = 2,
        Process = 3
    }
}
