/*
 * DiscountInfoJSon groups one shop's discount entries as a list of DiscountMessageJSon.
 * DiscountInfoManageJSon has the same shape plus an opType string naming the operation.
 * DiscountMessageJSon describes a single coupon, with a typed discountType that defaults to
 * E_Defualt.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;

namespace CyriNex
{
    /// <summary>
    /// 优惠比对数据
    /// </summary>
    [Serializable]
    public class DiscountInfoJSon
    {
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string shopName = "";

        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string shopId = "";

        /// <summary>
        /// Unlike the string fields, this list has no initializer, so it is null until assigned.
        /// Code that iterates it must check for null first, and an empty list is a different state
        /// from null.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public List<DiscountMessageJSon> discount;
    }

    /// <summary>
    /// 优惠比对新增 Model
    /// </summary>
    [Serializable]
    public class DiscountInfoManageJSon
    {
        /// <summary>
        /// 操作类型
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string opType = "";

        /// <summary>
        /// 商户名称
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string shopName = "";

        /// <summary>
        /// 商户ID
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string shopId = "";

        /// <summary>
        /// Also null until assigned, just like DiscountInfoJSon.discount.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public List<DiscountMessageJSon> discount;
    }

    /// <summary>
    /// 优惠信息
    /// </summary>
    [Serializable]
    public class DiscountMessageJSon
    {
        /// <summary>
        /// 优惠券名称
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string discountName = "";

        /// <summary>
        /// 优惠券类型
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public E_DiscountType discountType = E_DiscountType.E_Defualt;

        /// <summary>
        /// 优惠券编号
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string discountId = "";

        /// <summary>
        /// 优惠内容
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataMember(IsRequired = false)]
        public string content = "";
    }
}
