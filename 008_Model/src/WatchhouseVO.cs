/*
 * Holds the configuration of one parking facility as a serializable value object: capacity and
 * occupancy counts, passwords, LED display text and colours, voice, payment and release options,
 * and timing values. Most settings are public fields that callers read and write directly. Only
 * the default plate province and the money unit go through properties over private fields, and
 * only the province adds logic, a fallback when unset.
 */
using System;
using System.Xml.Serialization;

namespace Model
{
    /// <summary>
    /// The attribute marks the type for runtime serialization of its fields, which includes the
    /// private backing fields defaultPlate and moneyUnit as well as the public ones.
    /// </summary>
    [Serializable]
    public class WatchhouseVO
    {
        //仓库编号
        public string m_ID = "";
        //仓库名称
        public string m_Name = "";
        //停车位个数(普通车辆个数)
        public int m_AllTruckSpaceNum = 0;
        //剩余停车位个数
        public int m_SurplusSpaceNum;
        //已使用车位
        public int m_OccupiedTruckSpaceNum;
        //停车场区域编号
        public string m_ParkingAreaId = "";
        //停车场区域名称
        public string m_ParkingAreaName = "";
        //总停车场入口出口数量
        public int m_ParkingAreaLot = 0;
        //通行密码
        public string m_Pass = "";
        //人工确定密码
        public string m_ManualProcess = "";
        //开闸延时多少
        public double m_ChargeOpen = 0;
        //省份简称（默认京）
        private string defaultPlate = "";
        //货币形式
        private string moneyUnit = "";

        //定值卡多少天
        public int m_TempCarFree;
        //替换车辆
        public int m_Replacement;
        //手工放行
        public int m_ManualRelease;
        //出口自动找零
        public bool m_ConsDiscount;
        //是否允许打印入场凭条
        public bool m_PringReceipts;
        //是否允许改变入场类型
        public bool m_Shift;
        //是否自动弹出空闲车位 
        public bool m_ShowParkingLot;
        //入场led显示内容
        public string m_DisplayContentIn = "";
        //出场led显示内容
        public string m_DisplayContentOut = "";
        //上次收费屏显示时间间隔
        public long m_LedTimeInterval;
        //过滤省份信息 
        public string[] m_Province;
        //语言设置
        public string m_Language = "";
        //微信支付开关
        public int m_WeChatPay;
        //语音报出省份
        public bool m_VioceProvince;
        //语音报出车牌号码
        public bool m_VioceCarNumber;
        //中人通道等待时长 开启语音车牌比中后，此时间后处理出入场业务
        public int m_OneChanWaitTime = 0;
        //一机一杆等待等待时长 开启语音车牌比中后，此时间后处理出入场业务
        public int m_NormalModelWaitTime = 0;
        //上出口抓拍驱动
        public bool is_CarmeraConfig = false;
        //第一行汉字内容颜色
        public E_ViewColor m_FirstLineColor;
        //第二行汉字内容颜色
        public E_ViewColor m_SecondLineColor;

        public string m_DefaultPlate
        {
            get
            {
                // An empty backing value falls back to "京", so a new instance reports 京 until a
                // province is set; a null backing value does not match this check and is returned
                // as null.
                if ("".Equals(defaultPlate))
                {
                    return "京";
                }
                return defaultPlate;
            }
            set
            {
                // The raw value is stored without checks, so assigning an empty string brings back
                // the 京 fallback on the next read.
                defaultPlate = value;
            }
        }
        public string m_MoneyUnit
        {
            get
            {
                // Unlike m_DefaultPlate there is no fallback here, so a new instance returns an
                // empty string until a unit is assigned.
                return moneyUnit;
            }
            set
            {
                moneyUnit = value;
            }
        }
    }
}
