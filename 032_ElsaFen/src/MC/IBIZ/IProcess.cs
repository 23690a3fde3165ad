/*
 * Contract for the processor of one passage channel, which FactoryTC.CreateIProcess picks from the
 * channel's entry type. Init binds it to a park_channel and Cancel ends it. Between those calls,
 * it reports device status, passage records (with the matched IssueManage card) and video through
 * its events, plus a separate car-number callback. ReloadData asks it to load its data again.
 */
using System;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.MC.IBIZ
{
    public interface IProcess
    {
        /// <summary>
        /// 设置状态委托
        /// </summary>
        event Action<park_device, DeviceStatusInfo> OnSetStatusCallback;
        /// <summary>
        /// 记录通知
        /// </summary>
        event Action<enumRecordCallbackEvent, object, IssueManage, string> OnRecordCallback;
        /// <summary>
        /// 视频通知
        /// </summary>
        event Action<int, object> OnAVCallback;

        event Action<int, string> OnSetCarNOCallback;
        /// <summary>
        /// 初始化出口服务
        /// </summary>
        /// <returns></returns>
        bool Init(park_channel ChannelInfo);
        /// <summary>
        /// 关闭出口服务
        /// </summary>
        /// <returns></returns>
        bool Cancel();

        void SetFull(bool Fullflag);

        void processSetThread(object record, int type,IssueManage cardInfo);
        
        void processOpenByHandBase(RecogniseResultInfo rec);
        /// <summary>
        /// 通知加载数据
        /// </summary>
        void ReloadData();
    }
}
