/*
 * Finishes one channel's pending card record. The constructor stores the watcher, channel id,
 * record and card. processSetThread finds the channel in the local channel list and passes the
 * record to the watcher; when ok is true it also opens the gate and raises OnClose.
 */
using System;
using System.Linq;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.DeviceManage;

namespace ElsaFen.MC.Controlor.DeviceManage
{
    public class SetNOTempCard
    {
        private Framework.Delegate.NoParamsHandler _onClose;
        public event Framework.Delegate.NoParamsHandler OnClose
        {
            add { _onClose += value; }
            remove { _onClose -= value; }
        }

        private RealTimeWatch realTimeWatchTC;

        private IssueManage cardInfo = null;
        private object recordInfo = null;
        private int m_channelID = 0;
        public SetNOTempCard(RealTimeWatch RealTimeWatchTC,int ChannelID, object DeviceRecordInfo, IssueManage CardInfo)
        {
            realTimeWatchTC = RealTimeWatchTC;
            m_channelID = ChannelID;
            recordInfo = DeviceRecordInfo;
            cardInfo = CardInfo; 
        }
        public void processSetThread(bool ok)
        {
            // FirstOrDefault returns null when no channel matches m_channelID, so an unknown
            // channel makes the call do nothing.
            park_channel cannel = ElsaFen.Common.Entities.EnvironmentInfo.LocalInfo.list_park_channel.FirstOrDefault(v => v.id == m_channelID);
            if (cannel != null && cannel.id > 0)
            {
                // This call runs whether ok is true or false; only the gate and OnClose depend on
                // ok.
                realTimeWatchTC.processSetThread(cannel.id,recordInfo, 1, cardInfo);
                if (ok)
                {
                    // cardInfo is dereferenced here, so it must not be null when ok is true.
                    realTimeWatchTC.OpenGate(cannel.id, cardInfo.park_car_type.enumtype,-1);
                    if (_onClose != null) _onClose();
                }
            }
        }
    }

}
