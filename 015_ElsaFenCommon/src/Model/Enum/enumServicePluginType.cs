namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// Service插件类型
	/// </summary>
	public enum enumServicePluginType
	{
		/// <summary>
		/// Numbers are explicit from 0 to 8; a new plugin needs a fresh number.
		/// </summary>
		DownloadCards = 0,//下载卡片	
		DVRCapture = 1,//抓拍图像
		GetOfflineRecords = 2,//获取脱机记录
		GetRecords = 3,//获取记录
		MsgSend = 4,//消息发送服务对象
		Process = 5,//处理服务对象
		Comm = 6,//通讯服务
		TC = 7,//TC业务处理对象
		PDAOfflineRecord_TC = 8
	}
}
