/*
 * Describes one vehicle entry record: the car, entry time, image path and optional Base64 image,
 * the entry device, the operator, an event type with description, a message id, and whether the
 * row was entered by hand along with its hand message. The device and operator getters create
 * default objects when none is set, so they never return null. m_Car and m_InImgBase64 stay null
 * until assigned.
 */
using System;

namespace Model
{
    public class InPartVO
    {
        /**
         * 车辆对象
         */
        private CarVO car = null;

        public CarVO m_Car
        {
            // Returns null until a car is assigned; there is no lazy default for the car.
            get { return this.car; }
            set { this.car = value; }
        }
        /**
         * 入场时间
         */
        private DateTime inTime = DateTime.MinValue;

        public DateTime m_InTime
        {
            get { return inTime; }
            set { this.inTime = value; }
        }
        /**
         * 入场图片
         */
        private string inPic = "";

        public string m_InPic
        {
            get { return inPic; }
            set { this.inPic = value; }
        }
        /**
         * 入场图片Base64编码串
         */
        private string inImg = null;

        public string m_InImgBase64
        {
            get { return inImg; }
            set { this.inImg = value; }
        }
        /**
         * 入场通道设备对象
         */
        private LoginDeviceVO inDevice = null;

        public LoginDeviceVO m_InDevice
        {
            get
            {
                // Creates a default LoginDeviceVO when none is set, so reading after assigning
                // null yields a new empty device rather than null.
                if (this.inDevice == null)
                {
                    this.inDevice = new LoginDeviceVO();
                }
                return inDevice;
            }
            set { this.inDevice = value; }
        }
        /**
         * 操作员对象
         */
        private ManagerVO manager = null;

        public ManagerVO m_Manager
        {
            get {
                // Same lazy creation as m_InDevice: a null operator is replaced by a new ManagerVO
                // on read.
                if (manager == null)
                {
                    manager = new ManagerVO();
                }
                return manager;
            }
            set { this.manager = value; }
        }
        /**
         * 卡类型
         */
        private E_EventType e_EventType = E_EventType.e_Default;

        /**
         * 卡类型
         */
        public E_EventType m_EventType
        {
            // Returns e_Default until an event type is assigned.
            get { return this.e_EventType; }
            set { this.e_EventType = value; }
        }
        /**
         * 卡类型描述
         */
        public string m_EventDesc = "";
        public string msgId = "";

        /**
         * 判断当前行是否为手滑
         */
        public Boolean isHand = false;
        /**
         * 手动点击时 则存在MessageVO对象
         */
        public string handMessage = "";
    }
}
