/*
 * Describes one vehicle exit record: the car, entry and exit times and images, both devices,
 * charged, discount, actual and already-paid amounts, an online payment status, event type,
 * hand-entry markers, operator, parking meter id, a matching flag and voice data. Unlike InPartVO,
 * its device and operator getters return null until assigned. Clone makes independent copies of
 * the car, devices and operator, but carries across only some of the scalar fields.
 */
using System;

namespace Model
{
    public class OutPartVO
    {
        /**
         * 车辆对象
         */
        private CarVO car = null;

        public CarVO m_Car
        {
            // Returns null until assigned, and Clone dereferences this without a check.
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
         * 图片地址URL
         */
        private string inPic = "";

        public string m_InPic
        {
            get { return inPic; }
            set { this.inPic = value; }
        }
        /**
        * 记录生成时间（检索用）
        */
        private long lastTime = 0;

        public long m_LastTime
        {
            get { return this.lastTime; }
            set { this.lastTime = value; }
        }
        /**
         * 入场通道设备对象
         */
        private LoginDeviceVO inDevice = null;

        public LoginDeviceVO m_InDevice
        {
            // Returns null until assigned; there is no lazy default here, so callers must check
            // before use.
            get { return inDevice; }
            set { this.inDevice = value; }
        }
        /**
         * 出场时间
         */
        private DateTime outTime = DateTime.MinValue;

        public DateTime m_OutTime
        {
            get { return outTime; }
            set { this.outTime = value; }
        }
        /**
         * 出场图片
         */

        private string outPic = "";

        public string m_OutPic
        {
            get { return outPic; }
            set { this.outPic = value; }
        }
        /**
         * 出场图片Base64编码串
         */
        private string outImg = null;

        public string m_OutImgBase64
        {
            get { return outImg; }
            set { this.outImg = value; }
        }
        /**
         * 费用
         */
        public double m_FullMoney = 0.0;

        /**
         * 优惠费用
         */
        public double m_DiscountsMoney = 0.0;

        /**
        * 实收金额  m_FullMoney-m_DiscountsMoney
        */
        public double m_PracticalMoney = 0.0;

        /// <summary>
        /// 已收费
        /// </summary>
        public double m_HaveFees = 0.0;
        //微信支付
        public int m_IsWeixin = 0; // default = 0, unpaid = 1, paied = 2
        /**
         * 出场通道设备对象
         */
        private LoginDeviceVO outDevice = null;

        public LoginDeviceVO m_OutDevice
        {
            get { return outDevice; }
            set { this.outDevice = value; }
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
            get { return this.e_EventType; }
            set { this.e_EventType = value; }
        }

        /// <summary>
        /// 卡类型描述
        /// </summary>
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

        /**
         * 操作员
         */
        private ManagerVO manager = null;

        public ManagerVO m_Manager
        {
            get { return manager; }
            set { this.manager = value; }
        }

        /// <summary>
        /// Defaults to null, unlike the string fields around it, which default to empty.
        /// </summary>
        private string parkingMeterId;
        /// <summary>
        /// Parking meter device id for parking vehicle.
        /// </summary>
        public string m_ParkingMeterId
        {
            get { return parkingMeterId; }
            set { this.parkingMeterId = value; }
        }

        /// <summary>
        /// Calls m_Car.Clone() with no null check, so m_Car must be set before cloning; the devices
        /// and operator are cloned only when present. Fields not copied here take their defaults in
        /// the copy: the Base64 images, actual and paid amounts, payment status, last time, event
        /// description, message id, hand markers, parking meter id, matching flag and voice data.
        /// </summary>
        public OutPartVO Clone()
        {
            OutPartVO outPart = new OutPartVO();
            outPart.m_Car = this.m_Car.Clone();
            // Rebuilding from Ticks keeps the same instant, but the new DateTime has Kind
            // Unspecified whatever Kind the source had.
            outPart.m_InTime = new DateTime(this.m_InTime.Ticks);
            outPart.m_InPic = this.m_InPic;
            if (this.m_InDevice != null)
            {
                // LoginDeviceVO.Clone keeps only handles, role and device info, so the copied
                // device has no callbacks, lists or cached settings.
                outPart.m_InDevice = this.m_InDevice.Clone();
            }
            outPart.m_OutTime = new DateTime(this.m_OutTime.Ticks);
            outPart.m_OutPic = this.m_OutPic;
            if (this.m_OutDevice != null)
            {
                outPart.m_OutDevice = this.m_OutDevice.Clone();
            }
            outPart.m_FullMoney = this.m_FullMoney;
            outPart.m_DiscountsMoney = this.m_DiscountsMoney;
            outPart.m_EventType = this.m_EventType;
            if (this.m_Manager != null)
            {
                // ManagerVO.Clone gives the copy its own bitmap but a new, empty work-message
                // object.
                outPart.m_Manager = this.m_Manager.Clone();
            }
            return outPart;
        }
        /// <summary>
        /// Defaults to true.
        /// </summary>
        public bool isMatching = true;//0为入场 1为出场  入场中无出场 出场中无入场
        /// <summary>
        /// 进出记录添加语音数据
        /// </summary>
        public byte[] m_SongData = null;
    }
}
