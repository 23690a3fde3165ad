/*
 * Holds one channel's id, name, status code and entry/exit limit mode as private fields behind
 * plain get/set properties with no validation.
 */
namespace Model
{
    public class ChannelVO
    {
        /**
         * 通道ID
         */
        private string channelID = "";

        public string m_ChannelID
        {
            get { return channelID; }
            set { this.channelID = value; }
        }

        /**
         * 通道名称
         */
        private string channelName = "";

        public string m_ChannelName
        {
            get { return channelName; }
            set { this.channelName = value; }
        }

        /// <summary>
        /// Starts at 0; the property passes any int through unchanged, so callers must agree on the
        /// codes, such as 16 described below.
        /// </summary>
        private int channelStatus = 0;

        /**
         * 通道状态 (错误通知16为开闸失败状态，科达为重复开闸)
         */
        public int m_ChannelStatus
        {
            get { return channelStatus; }
            set { this.channelStatus = value; }
        }

        /**
        * 出入城市限制
        */
        private short limitInMode = 0;

        /// <summary>
        /// 出入城市限制
        /// </summary>
        public short m_LimitInMode
        {
            get { return limitInMode; }
            set { this.limitInMode = value; }
        }
    }
}
