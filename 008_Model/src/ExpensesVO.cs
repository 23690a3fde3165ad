/*
 * Holds one parking charge rule: free minutes, flags for including free time and splitting charges
 * across periods, a daily cap, the charge mode, rolling-charge and maximum-stay settings, plus the
 * car type, watchhouse and list of detail steps it applies to. GetFormattedString turns the rule
 * and its steps into a multi-line text summary. It reads m_ParkCarType and LstExpensesDetailed,
 * and both of these auto-properties start out null.
 */
using System;

namespace Model
{
    [Serializable]
    public class ExpensesVO
    {

        /** 
         * 主键
         **/
        public int m_ID = 0;

        /** 
         * 名称
         **/
        public string m_Name = "";

        /** 
         * 免费分钟
         **/
        public int m_FreeMinutes = 0;

        /** 
         * 计费包含免费分钟
         **/
        public int m_IncludingFlag = 0;

        /** 
         * 跨段拆分计费(1表示是0表示否）
         **/
        public int m_BestraddleTime = 0;

        /** 
         * 封顶值
         **/
        public double m_MaxFeePerDay = 0;

        /** 
         * 超出免费时长（指有免费时长的车辆，超出部分按照该封顶时间段计算。只能和限制入场时间同时使用）
         **/
        public int m_CysFreeMinutes = 0;

        /** 
         * 收费模式（1为时段，2为周期）
         **/
        public int m_ChargeModel = 0;

        /** 
         * 滚动计费
         **/
        public int m_ScrollingBillingFlag = 0;

        /** 
         * 滚动计费限额
         **/
        public double m_RollingChargeLimit = 0;

        /** 
         * 计自然日数
         **/
        public int m_NaturalDays = 0;

        /** 
         * 状态
         **/
        public int m_Status = 0;

        /* 
         * 全天最大允许停留时长0表示不设置
         */
        public String m_MRTHour = "";

        /**
         * 全天最大允许停留时长处理方式(1：拒绝放行，2：超期收费) 
         */
        public int m_MRTLotFlag = 0;

        /**
         * 全天最大允许停留时长限额 
         */
        public double m_MRTFineMoney = 0;

        /**
         * 车辆类型
         */
        public CarTypeVO m_ParkCarType { get; set; }

        /**
         * 仓库
         */
        public WatchhouseVO m_Watchhouse { get; set; }

        /**
         * 收费详细
         */
        public System.Collections.Generic.IList<ExpensesDetailedVO> LstExpensesDetailed { get; set; }

        /// <summary>
        /// Builds the summary by appending CRLF-terminated lines. If anything throws, such as a
        /// null car type or a null detail list, the exception is caught and an empty string is
        /// returned instead of partial text.
        /// </summary>
        public string GetFormattedString()
        {
            try
            {
                string t = "\r\n";
                t += "车型：" + m_ParkCarType.m_Name + "\r\n";
                t += "免费分钟：" + m_FreeMinutes + "\r\n";
                // The flag prints as yes only when it equals 1; any other value, including 0,
                // prints as no.
                t += "计费包含免费分钟：" + (m_IncludingFlag == 1 ? "是" : "否") + "\r\n";
                t += "跨段拆分计费：" + (m_BestraddleTime == 1 ? "是" : "否") + "\r\n";
                t += "全天最高收费：" + m_MaxFeePerDay + "\r\n";
                // Any m_ChargeModel other than 1 is labelled as cycle mode, not only 2.
                t += "收费模式：" + (m_ChargeModel == 1 ? "时段" : "周期") + "\r\n";
                string chargeString = m_ChargeModel == 1 ? "时段" : "周期";
                // Prints steps in m_Seq order without sorting the list: pass i prints the step
                // whose m_Seq equals i+1. For three steps with seq 2, 1, 3, pass 0 prints seq 1,
                // pass 1 prints seq 2 and pass 2 prints seq 3. A step whose seq lies outside
                // 1..Count is never printed, and steps sharing a seq are all printed in the same
                // pass.
                for (int i = 0; i < LstExpensesDetailed.Count; i++)
                {
                    foreach (ExpensesDetailedVO temp in LstExpensesDetailed)
                    {
                        if (temp.m_Seq == i + 1)
                        {
                            if (m_ChargeModel == 1)
                            {
                                t += "时段：" + temp.m_StartTime.ToString("HH:mm") + "-" + temp.m_EndTime.ToString("HH:mm") + "\r\n";
                                // Prints yes when m_PayPerOnce is 0 and no for any other value.
                                t += "按次收费：" + (temp.m_PayPerOnce == 0 ? "是" : "否") + "\r\n";
                                t += "单价：" + temp.m_PerStand + "元/" + temp.m_UnitTime + "分钟 " + "\r\n";
                                t += "时段最高收费：" + temp.m_PeriodMoneySum + "\r\n";
                            }
                            else
                            {
                                // In cycle mode the heading shows the sequence number and the
                                // cycle length in minutes in place of a time window.
                                t += "周期" + temp.m_Seq + "：" + temp.m_UnitTimeAll + "分钟 " + "\r\n";
                                t += "按次收费：" + (temp.m_PayPerOnce == 0 ? "是" : "否") + "\r\n";
                                t += "单价：" + temp.m_PerStand + "元/" + temp.m_UnitTime + "分钟 " + "\r\n";
                                t += "时段最高收费：" + temp.m_PeriodMoneySum + "\r\n";
                            }
                        }
                    }
                }
                return t;

            }
            catch (Exception e)
            {
                return "";
            }
        }
    }
}
