/*
 * Holds charging totals: charge, discount and receivable amounts for temporary and monthly cars,
 * counts of manual, free and exception releases, grand totals, a deduction, and lists of entry and
 * exit records. Every value is a private field behind a pass-through property, so nothing is
 * derived here. The comments describe receivables as charge minus discount and the final amount as
 * temporary plus monthly, but callers must compute and set those values themselves. The two record
 * lists are created at construction and recreated on read if set to null, so callers can add to
 * them without null checks.
 */
using System;
using System.Collections.Generic;

namespace Model
{
    [Serializable]
    public class FeeChargingManagerVO
    {
        /**
        * 临时车收费金额
        */
        private double tmpCarMoney = 0;

        /// <summary>
        /// Stored exactly as set, with no rounding; all money values here are doubles, so sums
        /// built from them carry binary floating-point rounding.
        /// </summary>
        public double m_TmpCarMoney
        {
            get { return this.tmpCarMoney; }
            set { this.tmpCarMoney = value; }
        }

        /**
         *临时车计算优惠金额
         */
        private double tmpCarDiscount = 0;

        public double m_TmpCarDiscount
        {
            get { return this.tmpCarDiscount; }
            set { this.tmpCarDiscount = value; }
        }

        /**
         * 临时车应收金额（收费金额-优惠金额）
         */
        private double tmpCarVirtualMoney = 0;

        /// <summary>
        /// Not kept in step with m_TmpCarMoney and m_TmpCarDiscount; whoever updates either of
        /// those must also set this value.
        /// </summary>
        public double m_TmpCarVirtualMoney
        {
            get { return this.tmpCarVirtualMoney; }
            set { this.tmpCarVirtualMoney = value; }
        }
        /**
        * 包月车收费金额
        */
        private double monthCarMoney = 0;

        public double m_MonthCarMoney
        {
            get { return this.monthCarMoney; }
            set { this.monthCarMoney = value; }
        }

        /**
         *包月车计算优惠金额
         */
        private double monthCarDiscount = 0;

        public double m_MonthCarDiscount
        {
            get { return this.monthCarDiscount; }
            set { this.monthCarDiscount = value; }
        }

        /**
         * 包月车应收金额（收费金额-优惠金额）
         */
        private double monthCarVirtualMoney = 0;

        public double m_MonthCarVirtualMoney
        {
            get { return this.monthCarVirtualMoney; }
            set { this.monthCarVirtualMoney = value; }
        }

        /**
        * 人工放行次数
        */
        private int handRun = 0;

        public int m_HandRun
        {
            get { return this.handRun; }
            set { this.handRun = value; }
        }

        /**
        * 免费放行次数
        */
        private int freeRun = 0;

        public int m_FreeRun
        {
            get { return this.freeRun; }
            set { this.freeRun = value; }
        }

        /**
         * 异常放行次数
         */
        private double exceptionRun = 0;

        public double m_ExceptionRun
        {
            get { return this.exceptionRun; }
            set { this.exceptionRun = value; }
        }

        /**
        * 应收合计（收费金额-优惠金额）
        */
        private double allMoney = 0;

        /// <summary>
        /// Stored as set; nothing in this class ties it to the temporary and monthly receivables.
        /// </summary>
        public double m_AllMoney
        {
            get { return this.allMoney; }
            set { this.allMoney = value; }
        }

        /**
         * 核减金额
         */
        private double saleMoney = 0;

        public double m_SaleMoney
        {
            get { return this.saleMoney; }
            set { this.saleMoney = value; }
        }

        /**
         * 最终金额（临时车收费+包月车收费）
         */
        private double virtualAllMoney = 0;

        public double m_VirtualAllMoney
        {
            get { return this.virtualAllMoney; }
            set { this.virtualAllMoney = value; }
        }

        /// <summary>
        /// Starts as an empty list. The getter hands out this same instance, so callers that add to
        /// the list modify the stored records directly.
        /// </summary>
        private List<InPartVO> lstInPart = new List<InPartVO>();

        public List<InPartVO> m_LstInPart
        {
            get {
                // Replaces a null list with a new empty one on read, so after a null is set, the
                // first read returns an empty list and the earlier contents are not restored.
                if (this.lstInPart == null)
                {
                    this.lstInPart = new List<InPartVO>();
                }
                return lstInPart;
            }
            set { this.lstInPart = value; }
        }

        private List<OutPartVO> lstOutPart = new List<OutPartVO>();

        public List<OutPartVO> m_LstOutPart
        {
            get {
                // Same null-to-empty replacement as the entry list, applied to exit records.
                if (this.lstOutPart == null)
                {
                    this.lstOutPart = new List<OutPartVO>();
                }
                return this.lstOutPart;
            }
            set { this.lstOutPart = value; }
        }
    }
}
