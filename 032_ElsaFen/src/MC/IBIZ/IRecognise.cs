/*
 * Contract for a recognition device driver, one per device. Init connects it to a park_device,
 * SetCallBack hooks recognition results, video and status changes, and Execute sends a CRequest
 * and returns a CResponse. FactoryTC chooses the implementation from the device type and caches
 * initialised instances by IP address.
 */
using System;
using System.Collections.Generic;
using Framework.Delegate;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;

namespace ElsaFen.MC.IBIZ
{
    public interface IRecognise : Framework.IBIZBase.IBizBase
    {
        /// <summary>
        /// FactoryTC.CreateIRecognise passes the device's avoption here and returns null to its
        /// caller when this returns false.
        /// </summary>
        bool Init(park_device deviceInfo, int avopsion);

        /// <summary>
        /// 设置回调
        /// </summary>
        /// <param name="recogniseCallback"></param>
        /// <param name="StatusCallback">设备状态</param>
        void SetCallBack(Action<RecogniseResultInfo> recogniseCallback, Action<int, object> AVCallback, Action<string, int, DeviceStatusInfo> StatusCallback);

        bool StartVideo();


        /// <summary>
        /// FactoryTC.ClearIrecognise calls this on every cached instance before emptying its cache.
        /// </summary>
        void Disconnect();

        bool ReConnect(int type = 0);

        void Capture(string picPath, List<string> vs);

        /// <summary>
        /// 执行
        /// </summary>
        CResponse Execute(CRequest CRequest, string imageTimeSatap = "");

        /// <summary>
        /// 搜索设备回调,当跨线程操作界面控件时要同的异步方式进行操作
        /// </summary>
        event ThreeParamsHandler<string, int, ushort> OnCallBackDeviceList;

        /// <summary>
        /// 搜索设备回调（带Web端口）
        /// </summary>
        event FourParamsHandler<string, int, ushort, ushort> NewOnCallBackDeviceList;

        /// <summary>
        /// 重新挂接图片回调
        /// </summary>
        bool CallbackPictrueBox();

        /// <summary>
        /// 是否为辅助相机
        /// </summary>
        bool IsAuxiliaryCameraFlag();

        /// <summary>
        /// 车队信号
        /// </summary>
        int GetCarTeamSignal();

        /// <summary>
        /// 停止查找识别器
        /// </summary>
        void StopFindDevice();

        /// <summary>
        /// 搜索识别器
        /// </summary>
        void SearchDevice();
    }
}
