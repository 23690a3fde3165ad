namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// 列举所有的权限类型
	/// </summary>
	public enum enumUIRoleType
	{
		/// <summary>
		/// 模块
		/// </summary>
		Module = 1,

		/// <summary>
		/// 菜单
		/// </summary>
		Menu = 2,

		/// <summary>
		/// 菜单项
		/// </summary>
		Item = 3,

		/// <summary>
		/// 功能点
		/// </summary>
		FunctionPoint = 4
	}
}
