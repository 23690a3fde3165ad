/*
 * Declares device discovery: SearchDevice starts a search, StopFindDevice ends it, and each device
 * found is reported through OnCallBackDeviceList.
 */
using Framework.Delegate;

namespace ElsaFen.MC.IBIZ
{
    public interface IDevice
    {
        event TwoParamsHandler<string, int> OnCallBackDeviceList;

        /// <summary>
        /// 停止搜索识别器
        /// </summary>
        void StopFindDevice();

        /// <summary>
        /// 搜索识别器
        /// </summary>
        void SearchDevice();
    }
}
