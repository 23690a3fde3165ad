/*
 * Serializable bag of park-wide settings, read and written as whole properties with no validation.
 * It holds integer and boolean switches, a server address and port, recognition accuracy values,
 * charge options, a list of ParkWuSun items, and two nested settings objects, DataManageSetting
 * and FreeOutCarNO. The list and both nested objects are created when the instance is built, so a
 * new SystemInfo never returns null for them unless a caller assigns null; every other
 * reference-typed member starts null, and every number or flag starts at zero or false. Many
 * switches are stored as int rather than bool, and nothing here gives their values a meaning.
 * Unlike the rest, LstWuSun, DataManageSettingInfo and FreeOutCarNO are not virtual.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 系统参数
    /// </summary>
    [Serializable]
    public class SystemInfo : BasicInfo
    {
        /// <summary>
        /// Created once at construction. The setter swaps in a new list instance, so a reference
        /// taken earlier keeps pointing at the old list.
        /// </summary>
        private List<ParkWuSun> lstWuSun = new List<ParkWuSun>();
        /// <summary>
        /// 丢卡序列
        /// </summary>
        public List<ParkWuSun> LstWuSun
        {
            get { return lstWuSun; }
            set { lstWuSun = value; }
        }
        private int changeBCFlag;

        public virtual int ChangeBCFlag
        {
            get { return changeBCFlag; }
            set { changeBCFlag = value; }
        }
        private int multiMonthInOut;

        public virtual int MultiMonthInOut
        {
            get { return multiMonthInOut; }
            set { multiMonthInOut = value; }
        }
        private int deviceChargeOffine;

        public virtual int DeviceChargeOffine
        {
            get { return deviceChargeOffine; }
            set { deviceChargeOffine = value; }
        }
        private int multiTempInOut;

        public virtual int MultiTempInOut
        {
            get { return multiTempInOut; }
            set { multiTempInOut = value; }
        }
        private int alarmDays;

        public virtual int AlarmDays
        {
            get { return alarmDays; }
            set { alarmDays = value; }
        }
        private int discountFlag;

        public virtual int DiscountFlag
        {
            get { return discountFlag; }
            set { discountFlag = value; }
        }
        private string companyName;

        public virtual string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }
        private string default_Car_Code;

        public virtual string Default_Car_Code
        {
            get { return default_Car_Code; }
            set { default_Car_Code = value; }
        }
        private int print_Ticket_Flag;

        public virtual int Print_Ticket_Flag
        {
            get { return print_Ticket_Flag; }
            set { print_Ticket_Flag = value; }
        }
        /// <summary>
        /// Has no initializer, so the path is null until set, unlike the string in
        /// DataManageSetting, which starts empty.
        /// </summary>
        private string pic_Save_Path;

        public virtual string Pic_Save_Path
        {
            get { return pic_Save_Path; }
            set { pic_Save_Path = value; }
        }
        private int monthcar_Defer_Chargestand_Flag;

        public virtual int Monthcar_Defer_Chargestand_Flag
        {
            get { return monthcar_Defer_Chargestand_Flag; }
            set { monthcar_Defer_Chargestand_Flag = value; }
        }

        /// <summary>
        /// Stored as a plain int with no range check in this class; both accuracy values start at
        /// 0.
        /// </summary>
        private int recognition_Accuracy;
        /// <summary>
        /// 识别准确率
        /// </summary>
        public virtual int Recognition_Accuracy
        {
            get { return recognition_Accuracy; }
            set { recognition_Accuracy = value; }
        }
        private int recordRecognition_Accuracy;
        /// <summary>
        /// 记录识别准确率
        /// </summary>
        public virtual int RecordRecognition_Accuracy
        {
            get { return recordRecognition_Accuracy; }
            set { recordRecognition_Accuracy = value; }
        }
        private int fixed_Vehicle_Statistics;
        /// <summary>
        /// 固定车统计
        /// </summary>
        public virtual int Fixed_Vehicle_Statistics
        {
            get { return fixed_Vehicle_Statistics; }
            set { fixed_Vehicle_Statistics = value; }
        }

        /// <summary>
        /// The auto-property montotem below is a separate value whose summary gives a similar
        /// meaning. Nothing here keeps the two in step, so code reading one does not see changes to
        /// the other.
        /// </summary>
        private int monthcar_To_Tempcar_Flag;
        /// <summary>
        /// 月卡过期转临时车
        /// </summary>
        public virtual int Monthcar_To_Tempcar_Flag
        {
            get { return monthcar_To_Tempcar_Flag; }
            set { monthcar_To_Tempcar_Flag = value; }
        }

        private string parkfull_Allowin_Car_Type;
        /// <summary>
        /// 车位已满允许进入的车辆类型
        /// </summary>
        public virtual string Parkfull_Allowin_Car_Type
        {
            get { return parkfull_Allowin_Car_Type; }
            set { parkfull_Allowin_Car_Type = value; }
        }
        private bool showLotInScreen;
        /// <summary>
        /// 进场屏是否显示车位
        /// </summary>
        public virtual bool ShowLotInScreen
        {
            get { return showLotInScreen; }
            set { showLotInScreen = value; }
        }

        /// <summary>
        /// Fields for the properties that follow, declared together in the same order. With no
        /// initializers, the ints and the double start at 0, the flags at false, and sServerIP at
        /// null.
        /// </summary>
        private int oneLotMultiyCar;
        private bool recordCover;
        /// <summary>
        /// UnMarchChargeFlag and UnMarchChargeMoney form a pair, but setting the amount does not
        /// enable the flag. park_car_type also has per-type enableunmach and carunmarch, and no
        /// link between the two levels is made here.
        /// </summary>
        private bool unMarchChargeFlag;
        private double unMarchChargeMoney;
        /// <summary>
        /// This address and port are independent of DataManageSetting.DataArchiveServerIP. The port
        /// is a plain int, so values outside the TCP range are not rejected here.
        /// </summary>
        private string sServerIP;
        private int nServerPort;
        /// <summary>
        /// CarNOWitness is an int setting, and the four witness flags below are separate booleans;
        /// no code here ties the flags to it or to each other.
        /// </summary>
        private int carNOWitness;
        private bool witnessIn;
        private bool witnessOut;
        private bool witnessTemp;
        private bool witnessMonth;

        /// <summary>
        /// 多车位
        /// </summary>
        public virtual int OneLotMultiyCar
        {
            get { return oneLotMultiyCar; }
            set { oneLotMultiyCar = value; }
        }

        /// <summary>
        /// 记录覆盖
        /// </summary>
        public virtual bool RecordCover
        {
            get { return recordCover; }
            set { recordCover = value; }
        }

        /// <summary>
        /// 未匹配收费
        /// </summary>
        public virtual bool UnMarchChargeFlag
        {
            get { return unMarchChargeFlag; }
            set { unMarchChargeFlag = value; }
        }

        /// <summary>
        /// 未匹配收费金额
        /// </summary>
        public virtual double UnMarchChargeMoney
        {
            get { return unMarchChargeMoney; }
            set { unMarchChargeMoney = value; }
        }

        public virtual string SServerIP
        {
            get { return sServerIP; }
            set { sServerIP = value; }
        }

        public virtual int NServerPort
        {
            get { return nServerPort; }
            set { nServerPort = value; }
        }

        /// <summary>
        /// 车牌见证
        /// </summary>
        public virtual int CarNOWitness
        {
            get { return carNOWitness; }
            set { carNOWitness = value; }
        }

        /// <summary>
        /// 入口
        /// </summary>
        public virtual bool WitnessIn
        {
            get { return witnessIn; }
            set { witnessIn = value; }
        }

        /// <summary>
        /// 出口
        /// </summary>
        public virtual bool WitnessOut
        {
            get { return witnessOut; }
            set { witnessOut = value; }
        }

        /// <summary>
        /// 临时
        /// </summary>
        public virtual bool WitnessTemp
        {
            get { return witnessTemp; }
            set { witnessTemp = value; }
        }

        /// <summary>
        /// 月卡
        /// </summary>
        public virtual bool WitnessMonth
        {
            get { return witnessMonth; }
            set { witnessMonth = value; }
        }

        /// <summary>
        /// Created eagerly, so DataManageSettingInfo starts with that class's defaults: inactive,
        /// an empty server address, and 30 days for every retention period.
        /// </summary>
        private DataManageSetting dataInfo=new DataManageSetting();
        /// <summary>
        /// 数据集归档参数对象
        /// </summary>
        public DataManageSetting DataManageSettingInfo
        {
            get
            {
                return dataInfo;
            }
            set
            {
                dataInfo = value;
            }
        }

        /// <summary>
        /// The property has the same name as its type. In the initializer, new FreeOutCarNO() can
        /// only name a type, so it constructs a FreeOutCarNO object rather than reading the
        /// property.
        /// </summary>
        private FreeOutCarNO freeOutCarNO = new FreeOutCarNO();
        /// <summary>
        /// 免费出车车牌
        /// </summary>
        public FreeOutCarNO FreeOutCarNO
        {
            get
            {
                return freeOutCarNO;
            }
            set
            {
                freeOutCarNO = value;
            }
        }
    
        /// <summary>
        /// 计费方式
        /// </summary>
        public virtual int ChargeType { get; set; }
        /// <summary>
        /// 月租车余额报警金额
        /// </summary>
        public virtual double MonChargeAlarmMoney { get; set; }
        /// <summary>
        /// 月租车过期转临时车（1）
        /// </summary>
        public virtual int montotem { get; set; }
        /// <summary>
        /// Auto-property with no backing field, like its neighbours; it starts false.
        /// </summary>
        public virtual bool IsUsePYun { get; set; }
        /// <summary>
        /// 检查假牌
        /// </summary>
        public virtual bool licensecheck { get; set; }
    }

    
}
