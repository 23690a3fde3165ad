/*
 * Holds one device's network description as plain public fields (type, name, IP, subnet mask,
 * gateway, multicast and DNS addresses, web, listen and multicast ports, channel count, search
 * count, device number and vendor string) and provides a field-by-field copy. Every field has a
 * non-null default except the MAC address pointer, which starts at IntPtr.Zero.
 */
using DeviceSDK;
using System;

namespace Model
{
    [Serializable]
    public class CallBack_DeviceInfoVO
    {
        /**
          * 设备类型
          */
        public int nDeviceType = 0;

        /**
         * 指向设备名称的缓冲区指针
         */
        public string pDeviceName = "";

        /**
         * 设备IP地址(结构体形式)
         */
        public string pIP = "";

        /**
         * 设备物理地址
         */
        public IntPtr macAddr = IntPtr.Zero;

        /**
         * http端口
         */
        public ushort wPortWeb = 0;

        /**
         * 设备监听端口
         */
        public ushort wPortListen = 0;

        /**
         * 子网掩码地址
         */
        public string pSubMask = "";

        /**
         * 网关地址
         */
        public string pGateway = "";

        /**
         * 多播地址
         */
        public string pMultiAddr = "";

        /**
         * DNS地址
         */
        public string pDnsAddr = "";

        /**
         * 多播端口
         */
        public ushort wMultiPort = 0;

        /**
         * 输入/输出子系统通道数量
         */
        public int nChannelNum = 0;

        /**
         * 搜索到的记数
         */
        public int nFindCount = 0;

        /**
         * 设备编号
         */
        public int dwDeviceID = 0;

        /**
         * 厂商类型
         */
        public string vendorsType = "";

        /// <summary>
        /// Copies every field into a new instance. Strings are immutable, so sharing them links
        /// nothing. macAddr is copied as the same pointer value, so both instances refer to the
        /// same native memory, and that memory must stay valid for as long as either copy reads it.
        /// </summary>
        public CallBack_DeviceInfoVO Clone()
        {
            CallBack_DeviceInfoVO obj = new CallBack_DeviceInfoVO();
            obj.nDeviceType = this.nDeviceType;
            obj.pDeviceName = this.pDeviceName;
            obj.pIP = this.pIP;
            obj.macAddr = this.macAddr;
            obj.wPortWeb = this.wPortWeb;
            obj.wPortListen = this.wPortListen;
            obj.pSubMask = this.pSubMask;
            obj.pGateway = this.pGateway;
            obj.pMultiAddr = this.pMultiAddr;
            obj.pDnsAddr = this.pDnsAddr;
            obj.wMultiPort = this.wMultiPort;
            obj.nChannelNum = this.nChannelNum;
            obj.nFindCount = this.nFindCount;
            obj.dwDeviceID = this.dwDeviceID;
            obj.vendorsType = this.vendorsType;
            return obj;
        }
    }
}
