namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// Starts at 1, so a zero mode matches no rotation.
	/// </summary>
	public enum enumShowImageMode
	{
		/// <summary>
		/// 向左旋转
		/// </summary>
		TurnLeft = 1,

		/// <summary>
		/// 向右旋转
		/// </summary>
		TurnRight = 2,

		/// <summary>
		/// 向右旋转
		/// </summary>
		TurnRightNew = 3
	}
}
