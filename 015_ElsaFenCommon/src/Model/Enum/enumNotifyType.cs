namespace ElsaFen.Common.Model.Enum
{
	/// <summary>
	/// Implicit numbers from 0 in order; BeforePrinting is the default.
	/// </summary>
	public enum enumNotifyType
	{
		BeforePrinting,//打印前处理票据编号
		EditVoucherNO,//修改票据编号
		Error,//票据出错
		Finished,//打印结束
		View,//票据预览
		Canceled,//废票
	}
}
