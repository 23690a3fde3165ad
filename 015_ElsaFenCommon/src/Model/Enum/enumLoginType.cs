namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// NoneLogin is 0, so an unset login result reads as NoneLogin.
	/// </summary>
	public enum enumLoginType
	{
		NoneLogin,
		CheckPass,
		AccountNotExists,
		PasswordError
	}
}
