/*
 * Serializable vehicle-type entity: an integer type code with a typed view through enumtype, a
 * name, a code, an enable flag and a remark, plus per-type rules for automatic gate opening, low
 * balance, charging without an entry record, channel limits and time-slot limits. It also holds
 * the collections that belong to the type: issue records, recognition models, entry and exit
 * records with separate backup lists, and temporary, monthly and overtime charging standards. None
 * of these collections is created here, so each stays null until assigned. ToString returns name,
 * so the object shows its name wherever it is turned into text.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 停车类型表
    /// </summary>
    [Serializable]
    public class park_car_type:BasicInfo
    {
        /// <summary>
        /// Single store for the type code; both type and the read-only enumtype read from it.
        /// </summary>
        private int _type;

        /// <summary>
        /// Casts the stored int straight to enumCardTypeType with no check, so a value with no
        /// matching member still casts without error. There is no setter, so change it by setting
        /// type.
        /// </summary>
        public virtual enumCardTypeType enumtype
        {
            get { return (enumCardTypeType) type; }
        }
        /// <summary>
        /// 卡类型（枚举类型）
        /// </summary>
        public virtual int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _name;
        /// <summary>
        /// 名称(临时车、月卡、贵宾卡、内部车、其他......)
        /// </summary>
        public virtual string name
        {
            set { _name = value; }
            get { return _name; }
        }
        private string _code;
        /// <summary>
        /// 代码
        /// </summary>
        public virtual string code
        {
            set { _code = value; }
            get { return _code; }
        }

        private bool _enable_flag;
        /// <summary>
        /// 启用标志
        /// </summary>
        public virtual bool enable_flag
        {
            set { _enable_flag = value; }
            get { return _enable_flag; }
        }
        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public virtual string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }

        /// <summary>
        /// Starts null like every collection here; callers iterating it must check for null first.
        /// </summary>
        private IList<IssueManage> issueManageList;  //issue_manage列表
        /// <summary>
        /// issue_manage列表
        /// </summary>
        public virtual IList<IssueManage> IssueManageList
        {
            get { return issueManageList; }
            set { issueManageList = value; }
        }

        private IList<park_recognition_model> _listrecognitionmodels;       //识别模型集合
        /// <summary>
        /// 识别模型列表
        /// </summary>
        public virtual IList<park_recognition_model> ListRecognitionModel
        {
            set { _listrecognitionmodels = value; }
            get { return _listrecognitionmodels; }
        }

        /// <summary>
        /// The entry and exit lists and their backup counterparts below are four independent
        /// references; assigning one never copies into or clears another.
        /// </summary>
        private IList<park_recordin> _listRecordIn;                         //出入记录-入场集合
        /// <summary>
        /// 车辆出入记录（入场）
        /// </summary>
        public virtual IList<park_recordin> ListRecordIn
        {
            set { _listRecordIn = value; }
            get { return _listRecordIn; }
        }

        private IList<park_recordout> _listRecordOut;                       //出入记录-出场集合
        /// <summary>
        /// 车辆出入记录（出场）
        /// </summary>
        public virtual IList<park_recordout> ListRecordOut
        {
            set { _listRecordOut = value; }
            get { return _listRecordOut; }
        }

        private IList<park_recordin> _listRecordInBak;                         //出入记录-入场集合备份
        /// <summary>
        /// 车辆出入记录（入场）备份
        /// </summary>
        public virtual IList<park_recordin> ListRecordInBak
        {
            set { _listRecordInBak = value; }
            get { return _listRecordInBak; }
        }

        private IList<park_recordout> _listRecordOutBak;                       //出入记录-出场集合备份
        /// <summary>
        /// 车辆出入记录（出场）备份
        /// </summary>
        public virtual IList<park_recordout> ListRecordOutBak
        {
            set { _listRecordOutBak = value; }
            get { return _listRecordOutBak; }
        }

        private IList<ParkTempChargingStandard> _listParkTempChargingStandard;  //临时停车收费标准集合
        /// <summary>
        /// 临时停车收费标准集合
        /// </summary>
        public virtual IList<ParkTempChargingStandard> ListParkTempChargingStandard
        {
            set { _listParkTempChargingStandard = value; }
            get { return _listParkTempChargingStandard; }
        }

        private IList<ParkMonthChargingStandard> _listParkMonthChargingStandard; //月收费标准
        /// <summary>
        /// 停车收费标准（月）
        /// </summary>
        public virtual IList<ParkMonthChargingStandard> ListParkMonthChargingStandard
        {
            set { _listParkMonthChargingStandard = value; }
            get { return _listParkMonthChargingStandard; }
        }

        private IList<ParkOverTimeChargingStandardEx> _listParkOverTimeChargingStandardEx; //超期消费标准
        /// <summary>
        /// 超期停车收费标准（时间段）
        /// </summary>
        public virtual IList<ParkOverTimeChargingStandardEx> ListParkOverTimeChargingStandardEx
        {
            set { _listParkOverTimeChargingStandardEx = value; }
            get { return _listParkOverTimeChargingStandardEx; }
        }

        /// <summary>
        /// Returns null when name has never been set.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    
        /// <summary>
        /// 车牌颜色（按颜色取默认车类）
        /// </summary>
        public virtual string carcolor { get; set; }
        /// <summary>
        /// 自动开闸方式
        /// </summary>
        public virtual int autoopenflag { get; set; }
        /// <summary>
        /// 余额不足时的处理方式
        /// </summary>
        public virtual int creditlowtype { get; set; }
        /// <summary>
        /// 无入场记录时按本车类收费及其金额
        /// </summary>
        public virtual bool enableunmach { get; set; }
        /// <summary>
        /// Amount used with enableunmach. The two are stored separately, so setting a nonzero
        /// amount does not switch the rule on.
        /// </summary>
        public virtual double carunmarch { get; set; }
        /// <summary>
        /// 通道限制：启用标志，允许的通道id（以逗号结尾）
        /// </summary>
        public virtual int channellimitflag { get; set; }
        /// <summary>
        /// Kept as raw text; this class neither parses it nor checks it against channellimitflag.
        /// </summary>
        public virtual string channellimitrule { get; set; }
        /// <summary>
        /// 时段限制：规则类型、限制类型、规则内容
        /// </summary>
        public virtual int ruletype { get; set; }
        public virtual int limttype { get; set; }
        /// <summary>
        /// Rule content as raw text; nothing here validates it against ruletype or limttype.
        /// </summary>
        public virtual string rule { get; set; }
    }
}
