namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// All is 0, so an unset product line means all products.
	/// </summary>
	public enum enumProductLine
	{
		All,//全部
		TC//余额停车产品
	}
}
