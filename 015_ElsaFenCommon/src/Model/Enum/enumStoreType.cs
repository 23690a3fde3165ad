namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// Cover is 0, so an unset store type means overwrite.
	/// </summary>
	public enum enumStoreType
	{
		/// <summary>
		/// 覆盖 
		/// </summary>
		Cover,
		/// <summary>
		/// 报警
		/// </summary>
		Alarm,
	}
}
