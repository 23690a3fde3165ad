/*
 * Describes one step of a charging rule. In time-period mode the step holds a start and end time,
 * a unit price per unit of minutes and a period cap; in cycle mode it holds a cycle length in
 * minutes plus a free first segment and a first-segment charge. m_Seq orders the steps, and
 * m_Expenses links back to the owning rule and stays null until assigned.
 */
using System;

namespace Model
{
    [Serializable]
    public class ExpensesDetailedVO
    {
        /**
         * ID
         */
        public int m_ID = 0;

        /**
         * 执行序号（时段依次为1-6，按次或者周期依次为1-3）
         */
        public int m_Seq = 0;

        /**
         * 时段最高收费
         */
        public double m_PeriodMoneySum = 0;

        /**
         * 按次收费
         */
        public int m_PayPerOnce = 0;

        /**
         * 周期分钟
         */
        public int m_UnitTimeAll = 0;

        /**
         * 单位时间（分钟）
         */
        public int m_UnitTime = 0;

        /**
         * 单价
         */
        public double m_PerStand = 0;

        /**
         * 时段开始时间
         */
        public DateTime m_StartTime = DateTime.MinValue;

        /**
         * 时段结束时间
         */
        public DateTime m_EndTime = DateTime.MinValue;

        /**
         * 首段多少分钟内免费（只存在于周期）
         */
        public int m_FirstChargeMiniute = 0;

        /**
         * 收取首段金额多少元(只存在于周期)
         */
        public double m_FirstChargeMoney = 0;

        /**
         * 收费配置VO
         */
        public ExpensesVO m_Expenses = null;
    }
}
