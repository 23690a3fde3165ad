/*
 * Pairs a device IP and plate number with an in/out role and recognition time, all held as public
 * fields.
 */
using System;

namespace Model
{
    /// <summary>
    /// 与车牌相关的设备信息类 已不生效
    /// </summary>
    public class TempSaveDeviceVO
    {
        public String ip = "";
        public String carNo = "";
        public E_InOrOut e_InOrOut = E_InOrOut.e_Default;
        public DateTime recognitionTime = DateTime.MinValue;
    }

}
