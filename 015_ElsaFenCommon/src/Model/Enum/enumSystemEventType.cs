namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// 异常事件类别
	/// </summary>
	public enum enumSystemEventType
	{
		/// <summary>
		/// 卡片下载
		/// </summary>
		CardDownloadEvent = 1,

		/// <summary>
		/// 停车设备
		/// </summary>
		ParkDeviceEvent = 2,

		/// <summary>
		/// 发卡器或读写卡器
		/// </summary>
		CardMachineEvent = 3,

		/// <summary>
		/// 票据打印机等
		/// </summary>
		TicketMachineEvent = 4,

		/// <summary>
		/// 泊位屏
		/// </summary>
		FreePlaceScreenEvent = 5,

		/// <summary>
		/// 客户屏
		/// </summary>
		ClientScreen = 6,

		/// <summary>
		/// 设备属性事件
		/// </summary>
		DeviceAttributeEvent = 7,

		/// <summary>
		/// 图像处理
		/// </summary>
		ImageProcessEvent = 8,

		/// <summary>
		/// 室内满位屏
		/// </summary>
		FullPlaceScreeEvent = 9,

		/// <summary>
		///  扫描仪设备
		/// </summary>
		ScannerEvent = 10,

		/// <summary>
		///  道闸设备
		/// </summary>
		GateEvent = 11,

		/// <summary>
		/// 票据打印
		/// </summary>
		printTicketEvent = 12,

		/// <summary>
		/// 用户事件
		/// </summary>
		UserEvent = 13,

		/// <summary>
		/// 系统管理信息
		/// </summary>
		SystemInfomationEvent = 14,
		// 调用方使用的成员
		CarNoInfo = 15,
		Information = 16,
		ParkLotMsg = 17,
		CarRecognised = 18,
		入场出口记录判断 = 19,
		Tips = 20,
		人工开闸 = 21,
		TwinkleLog = 22,
		Normal = 23,
		NoLimitTime = 24,
		信息提醒 = 25,
		闸机事件 = 26,
		停车缴费异常事件 = 27,
	}
}
