/*
 * Contract for a disposable scanner device that is opened and closed.
 */
using System;

namespace Framework.ScannerDevice
{
   public interface  IScannerDevice :IDisposable
    {
        bool Open();
        /// <summary>
        /// 关闭扫描仪设备
        /// </summary>
        void Close();
    }
}
