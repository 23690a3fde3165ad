/*
 * Login outcomes 0 to 3; the upper-case members are aliases of values 1 to 3.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumLoginType
	{
		NoneLogin,
		CheckPass,
		AccountNotExists,
		PasswordError,
		// 调用方使用的成员
		SUCCESS = CheckPass,
		UIDERROR = AccountNotExists,
		PWDERROR = PasswordError,
	}
}
