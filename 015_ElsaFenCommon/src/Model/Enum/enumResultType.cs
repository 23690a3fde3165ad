namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// OK is 0 and every other value is negative, so a check for below zero catches all failures.
	/// </summary>
	public enum enumResultType
	{
		/// <summary>
		/// At -9999 this sits apart from the error codes -1 through -25 and -99.
		/// </summary>
		UnExecute = -9999,
		OK = 0,
		RequestSendFail = -1,
		RequestUnRespose = -2,
		BufferNotEnough = -3,
		InnerFailed = -4,
		DataLengthError = -5,
		DataLengthUnExpire = -6,
		RepeatOrder = -7,
		ConnectUnAuthorized = -8,
		CRCError = -9,
		DataError = -10,
		ParamError = -11,
		/// <summary>
		/// 重复注册
		/// </summary>
		HasRegistered = -12,
		NOToSendToQueue = -13,
		/// <summary>
		/// 密码错误，为空
		/// </summary>
		PassWorkErrorIsNull = -14,
		/// <summary>
		/// 写失败
		/// </summary>
		WriteError = -15,

		/// <summary>
		/// 读失败
		/// </summary>
		ReadError = -16,

		/// <summary>
		/// 文件不存在
		/// </summary>
		FileNotExist = -17,

		/// <summary>
		/// 存储空间不足
		/// </summary>
		NoSpaceError = -18,

		/// <summary>
		/// 校验和错误
		/// </summary>
		CRCsumError = -19,

		/// <summary>
		/// 数据长度与设备参度不一致
		/// </summary>
		DataLenghIsNotTheHave = -20,

		/// <summary>
		/// 没有系统参数
		/// </summary>
		NoSystemParam = -21,

		/// <summary>
		/// 设备参数未落实<=>没有相应的系统参数
		/// </summary>
		DeviceParmUnExistSystemParam = -22,

		/// <summary>
		/// 设备参数与系统参数不一致<=>设备参数为旧的系统参数
		/// </summary>
		DeviceParmOldSystemParam = -23,

		/// <summary>
		/// 文件格式错误
		/// </summary>
		FileFlagError = -24,

		/// <summary>
		/// 文件名扩展错误
		/// </summary>
		FileNameExError = -25,


		/// <summary>
		/// Kept apart at -99, well below the numbered codes ending at -25.
		/// </summary>
		UnkownError = -99,
		// 调用方使用的成员
		SUCCESSFUL = OK,
		Success = OK,
		SUCCESS = OK,
		success = OK,
		Net = RequestSendFail,
		systemError = UnkownError,
		ExceptionErr = InnerFailed,
		FailAgain = RequestUnRespose,
	}
}
