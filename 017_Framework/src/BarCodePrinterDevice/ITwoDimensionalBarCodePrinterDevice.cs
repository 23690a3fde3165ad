using System;
using System.Drawing.Printing;
using System.Drawing;

namespace Framework.BarCodePrinterDevice
{
    /// <summary>
    /// 二维码打印机接口类
    /// </summary>
    public interface ITwoDimensionalBarCodePrinterDevice : IDisposable
    {
        /// <summary>
        /// 打印方向[true横向false纵向]
        /// </summary>
         bool Landscape { get; set; }
        /// <summary>
        ///  打开二维码打印机 
        /// </summary>
         bool Open();
        /// <summary>
        ///  关闭二维码打印机 
        /// </summary>
         void Close();
        /// <summary>
        ///  打印 
        /// </summary>
         void Print();
        /// <summary>
        ///  生成Unicode格式二维码图片
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
         Image QRUnicodeCreate(string Code);
         /// <summary>
         ///   生成Ascii格式二维码图片
         /// </summary>
         /// <param name="Code"></param>
         /// <returns></returns>
         Image QRAsciiCreate(string Code);
         /// <summary>
         ///  生成Utf8格式二维码图片
         /// </summary>
         /// <param name="Code"></param>
         /// <returns></returns>
         Image QRUTF8Create(string Code);
        /// <summary>
        /// 打印二维码事件句柄
        /// </summary>
        event Action<PrintPageEventArgs> PrintContextFillHandler;
    }
}
