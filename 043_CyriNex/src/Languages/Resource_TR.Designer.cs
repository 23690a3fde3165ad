namespace CyriNex.Languages
{
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;

    [CompilerGenerated, DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    internal class Resource_TR
    {
        private static System.Resources.ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resource_TR()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("CyriNex.Languages.Resource_TR", typeof(Resource_TR).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string againCall
        {
            get
            {
                return ResourceManager.GetString("againCall", resourceCulture);
            }
        }

        internal static string All
        {
            get
            {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }

        internal static string all_X_Ratio
        {
            get
            {
                return ResourceManager.GetString("all_X_Ratio", resourceCulture);
            }
        }

        internal static string all_Y_Ratio
        {
            get
            {
                return ResourceManager.GetString("all_Y_Ratio", resourceCulture);
            }
        }

        internal static string bindingWatchhouse
        {
            get
            {
                return ResourceManager.GetString("bindingWatchhouse", resourceCulture);
            }
        }

        internal static string blackNoteNoWay
        {
            get
            {
                return ResourceManager.GetString("blackNoteNoWay", resourceCulture);
            }
        }

        internal static string bntMain
        {
            get
            {
                return ResourceManager.GetString("bntMain", resourceCulture);
            }
        }

        internal static string btnCanel
        {
            get
            {
                return ResourceManager.GetString("btnCanel", resourceCulture);
            }
        }

        internal static string btnCannel
        {
            get
            {
                return ResourceManager.GetString("btnCannel", resourceCulture);
            }
        }

        internal static string btnChangeCarType
        {
            get
            {
                return ResourceManager.GetString("btnChangeCarType", resourceCulture);
            }
        }

        internal static string btnChangeCarType1
        {
            get
            {
                return ResourceManager.GetString("btnChangeCarType1", resourceCulture);
            }
        }

        internal static string btnChangeManager
        {
            get
            {
                return ResourceManager.GetString("btnChangeManager", resourceCulture);
            }
        }

        internal static string btnChangeSure
        {
            get
            {
                return ResourceManager.GetString("btnChangeSure", resourceCulture);
            }
        }

        internal static string btnChannelOpen
        {
            get
            {
                return ResourceManager.GetString("btnChannelOpen", resourceCulture);
            }
        }

        internal static string btnChargeOpen
        {
            get
            {
                return ResourceManager.GetString("btnChargeOpen", resourceCulture);
            }
        }

        internal static string btnClose
        {
            get
            {
                return ResourceManager.GetString("btnClose", resourceCulture);
            }
        }

        internal static string btnCloseMenu
        {
            get
            {
                return ResourceManager.GetString("btnCloseMenu", resourceCulture);
            }
        }

        internal static string btnCustom
        {
            get
            {
                return ResourceManager.GetString("btnCustom", resourceCulture);
            }
        }

        internal static string btnExceptionOpen
        {
            get
            {
                return ResourceManager.GetString("btnExceptionOpen", resourceCulture);
            }
        }

        internal static string btnFeeChargeManage
        {
            get
            {
                return ResourceManager.GetString("btnFeeChargeManage", resourceCulture);
            }
        }

        internal static string btnFixed
        {
            get
            {
                return ResourceManager.GetString("btnFixed", resourceCulture);
            }
        }

        internal static string btnFree
        {
            get
            {
                return ResourceManager.GetString("btnFree", resourceCulture);
            }
        }

        internal static string btnFreeChargeOpen
        {
            get
            {
                return ResourceManager.GetString("btnFreeChargeOpen", resourceCulture);
            }
        }

        internal static string btnInOutNote
        {
            get
            {
                return ResourceManager.GetString("btnInOutNote", resourceCulture);
            }
        }

        internal static string btnLogin
        {
            get
            {
                return ResourceManager.GetString("btnLogin", resourceCulture);
            }
        }

        internal static string btnLogout
        {
            get
            {
                return ResourceManager.GetString("btnLogout", resourceCulture);
            }
        }

        internal static string btnNoCarNum
        {
            get
            {
                return ResourceManager.GetString("btnNoCarNum", resourceCulture);
            }
        }

        internal static string btnNoEntry
        {
            get
            {
                return ResourceManager.GetString("btnNoEntry", resourceCulture);
            }
        }

        internal static string btnNoNum
        {
            get
            {
                return ResourceManager.GetString("btnNoNum", resourceCulture);
            }
        }

        internal static string btnSearch
        {
            get
            {
                return ResourceManager.GetString("btnSearch", resourceCulture);
            }
        }

        internal static string btnSelect
        {
            get
            {
                return ResourceManager.GetString("btnSelect", resourceCulture);
            }
        }

        internal static string btnSetting_Edit
        {
            get
            {
                return ResourceManager.GetString("btnSetting_Edit", resourceCulture);
            }
        }

        internal static string btnSetting_Save
        {
            get
            {
                return ResourceManager.GetString("btnSetting_Save", resourceCulture);
            }
        }

        internal static string btnSong
        {
            get
            {
                return ResourceManager.GetString("btnSong", resourceCulture);
            }
        }

        internal static string btnSure
        {
            get
            {
                return ResourceManager.GetString("btnSure", resourceCulture);
            }
        }

        internal static string btnSureRun
        {
            get
            {
                return ResourceManager.GetString("btnSureRun", resourceCulture);
            }
        }

        internal static string btnTest
        {
            get
            {
                return ResourceManager.GetString("btnTest", resourceCulture);
            }
        }

        internal static string btnUpload
        {
            get
            {
                return ResourceManager.GetString("btnUpload", resourceCulture);
            }
        }

        internal static string btnView
        {
            get
            {
                return ResourceManager.GetString("btnView", resourceCulture);
            }
        }

        internal static string btnWatchhouseSetting
        {
            get
            {
                return ResourceManager.GetString("btnWatchhouseSetting", resourceCulture);
            }
        }

        internal static string btnWebSocketSetting
        {
            get
            {
                return ResourceManager.GetString("btnWebSocketSetting", resourceCulture);
            }
        }

        internal static string carSearch
        {
            get
            {
                return ResourceManager.GetString("carSearch", resourceCulture);
            }
        }

        internal static string cartypeorDesc
        {
            get
            {
                return ResourceManager.GetString("cartypeorDesc", resourceCulture);
            }
        }

        internal static string cash
        {
            get
            {
                return ResourceManager.GetString("cash", resourceCulture);
            }
        }

        internal static string cbBackView
        {
            get
            {
                return ResourceManager.GetString("cbBackView", resourceCulture);
            }
        }

        internal static string cbTickPrint
        {
            get
            {
                return ResourceManager.GetString("cbTickPrint", resourceCulture);
            }
        }

        internal static string chanageWorkIsWrong
        {
            get
            {
                return ResourceManager.GetString("chanageWorkIsWrong", resourceCulture);
            }
        }

        internal static string ChargeMoney
        {
            get
            {
                return ResourceManager.GetString("ChargeMoney", resourceCulture);
            }
        }

        internal static string chkInNote
        {
            get
            {
                return ResourceManager.GetString("chkInNote", resourceCulture);
            }
        }

        internal static string chkPrintReceipt
        {
            get
            {
                return ResourceManager.GetString("chkPrintReceipt", resourceCulture);
            }
        }

        internal static string chkRememberInfo
        {
            get
            {
                return ResourceManager.GetString("chkRememberInfo", resourceCulture);
            }
        }

        internal static string clhCarNum
        {
            get
            {
                return ResourceManager.GetString("clhCarNum", resourceCulture);
            }
        }

        internal static string clhCarNum_In
        {
            get
            {
                return ResourceManager.GetString("clhCarNum_In", resourceCulture);
            }
        }

        internal static string clhCarNum_Out
        {
            get
            {
                return ResourceManager.GetString("clhCarNum_Out", resourceCulture);
            }
        }

        internal static string clhCarType
        {
            get
            {
                return ResourceManager.GetString("clhCarType", resourceCulture);
            }
        }

        internal static string clhCarType_In
        {
            get
            {
                return ResourceManager.GetString("clhCarType_In", resourceCulture);
            }
        }

        internal static string clhCarType_Out
        {
            get
            {
                return ResourceManager.GetString("clhCarType_Out", resourceCulture);
            }
        }

        internal static string clhChargeType
        {
            get
            {
                return ResourceManager.GetString("clhChargeType", resourceCulture);
            }
        }

        internal static string clhClockInTime
        {
            get
            {
                return ResourceManager.GetString("clhClockInTime", resourceCulture);
            }
        }

        internal static string clhClockOutTime
        {
            get
            {
                return ResourceManager.GetString("clhClockOutTime", resourceCulture);
            }
        }

        internal static string clhDeviceIP
        {
            get
            {
                return ResourceManager.GetString("clhDeviceIP", resourceCulture);
            }
        }

        internal static string clhDeviceName
        {
            get
            {
                return ResourceManager.GetString("clhDeviceName", resourceCulture);
            }
        }

        internal static string clhDevicePort
        {
            get
            {
                return ResourceManager.GetString("clhDevicePort", resourceCulture);
            }
        }

        internal static string clhEventType
        {
            get
            {
                return ResourceManager.GetString("clhEventType", resourceCulture);
            }
        }

        internal static string clhEventType_Out
        {
            get
            {
                return ResourceManager.GetString("clhEventType_Out", resourceCulture);
            }
        }

        internal static string clhInChannel_In
        {
            get
            {
                return ResourceManager.GetString("clhInChannel_In", resourceCulture);
            }
        }

        internal static string clhInChannel_Out
        {
            get
            {
                return ResourceManager.GetString("clhInChannel_Out", resourceCulture);
            }
        }

        internal static string clhInPart
        {
            get
            {
                return ResourceManager.GetString("clhInPart", resourceCulture);
            }
        }

        internal static string clhInTime
        {
            get
            {
                return ResourceManager.GetString("clhInTime", resourceCulture);
            }
        }

        internal static string clhInTime_In
        {
            get
            {
                return ResourceManager.GetString("clhInTime_In", resourceCulture);
            }
        }

        internal static string clhInTime_Out
        {
            get
            {
                return ResourceManager.GetString("clhInTime_Out", resourceCulture);
            }
        }

        internal static string clhManager
        {
            get
            {
                return ResourceManager.GetString("clhManager", resourceCulture);
            }
        }

        internal static string clhManager_In
        {
            get
            {
                return ResourceManager.GetString("clhManager_In", resourceCulture);
            }
        }

        internal static string clhManager_Out
        {
            get
            {
                return ResourceManager.GetString("clhManager_Out", resourceCulture);
            }
        }

        internal static string clhMoney
        {
            get
            {
                return ResourceManager.GetString("clhMoney", resourceCulture);
            }
        }

        internal static string clhMoney_Out
        {
            get
            {
                return ResourceManager.GetString("clhMoney_Out", resourceCulture);
            }
        }

        internal static string clhNum
        {
            get
            {
                return ResourceManager.GetString("clhNum", resourceCulture);
            }
        }

        internal static string clhOutChannel_Out
        {
            get
            {
                return ResourceManager.GetString("clhOutChannel_Out", resourceCulture);
            }
        }

        internal static string clhOutPart
        {
            get
            {
                return ResourceManager.GetString("clhOutPart", resourceCulture);
            }
        }

        internal static string clhOutTime
        {
            get
            {
                return ResourceManager.GetString("clhOutTime", resourceCulture);
            }
        }

        internal static string clhOutTime_Out
        {
            get
            {
                return ResourceManager.GetString("clhOutTime_Out", resourceCulture);
            }
        }

        internal static string clhPaymentType
        {
            get
            {
                return ResourceManager.GetString("clhPaymentType", resourceCulture);
            }
        }

        internal static string clhPreferential
        {
            get
            {
                return ResourceManager.GetString("clhPreferential", resourceCulture);
            }
        }

        internal static string clhProceeds
        {
            get
            {
                return ResourceManager.GetString("clhProceeds", resourceCulture);
            }
        }

        internal static string clhReceivable
        {
            get
            {
                return ResourceManager.GetString("clhReceivable", resourceCulture);
            }
        }

        internal static string clhRemission
        {
            get
            {
                return ResourceManager.GetString("clhRemission", resourceCulture);
            }
        }

        internal static string clhVirtualAllMoney
        {
            get
            {
                return ResourceManager.GetString("clhVirtualAllMoney", resourceCulture);
            }
        }

        internal static string close
        {
            get
            {
                return ResourceManager.GetString("close", resourceCulture);
            }
        }

        internal static string CloseView
        {
            get
            {
                return ResourceManager.GetString("CloseView", resourceCulture);
            }
        }

        internal static string CloseViewError
        {
            get
            {
                return ResourceManager.GetString("CloseViewError", resourceCulture);
            }
        }

        internal static string codeNothingness
        {
            get
            {
                return ResourceManager.GetString("codeNothingness", resourceCulture);
            }
        }

        internal static string compulsiveClose
        {
            get
            {
                return ResourceManager.GetString("compulsiveClose", resourceCulture);
            }
        }

        internal static string cur_X_Ratio
        {
            get
            {
                return ResourceManager.GetString("cur_X_Ratio", resourceCulture);
            }
        }

        internal static string cur_Y_Ratio
        {
            get
            {
                return ResourceManager.GetString("cur_Y_Ratio", resourceCulture);
            }
        }

        internal static string CurLoginManager
        {
            get
            {
                return ResourceManager.GetString("CurLoginManager", resourceCulture);
            }
        }

        internal static string currPage
        {
            get
            {
                return ResourceManager.GetString("currPage", resourceCulture);
            }
        }

        internal static string dataUpload
        {
            get
            {
                return ResourceManager.GetString("dataUpload", resourceCulture);
            }
        }

        internal static string days_hours_minutes_seconds
        {
            get
            {
                return ResourceManager.GetString("days_hours_minutes_seconds", resourceCulture);
            }
        }

        internal static string discountExpense
        {
            get
            {
                return ResourceManager.GetString("discountExpense", resourceCulture);
            }
        }

        internal static string DiscountsMoney
        {
            get
            {
                return ResourceManager.GetString("DiscountsMoney", resourceCulture);
            }
        }

        internal static string e_CannelOpen
        {
            get
            {
                return ResourceManager.GetString("e_CannelOpen", resourceCulture);
            }
        }

        internal static string e_Correction
        {
            get
            {
                return ResourceManager.GetString("e_Correction", resourceCulture);
            }
        }

        internal static string e_GeneralNote
        {
            get
            {
                return ResourceManager.GetString("e_GeneralNote", resourceCulture);
            }
        }

        internal static string e_LoseCard
        {
            get
            {
                return ResourceManager.GetString("e_LoseCard", resourceCulture);
            }
        }

        internal static string e_MonthConsume
        {
            get
            {
                return ResourceManager.GetString("e_MonthConsume", resourceCulture);
            }
        }

        internal static string e_MonthToTemp
        {
            get
            {
                return ResourceManager.GetString("e_MonthToTemp", resourceCulture);
            }
        }

        internal static string e_OvertimeConsume
        {
            get
            {
                return ResourceManager.GetString("e_OvertimeConsume", resourceCulture);
            }
        }

        internal static string e_PersonOpen
        {
            get
            {
                return ResourceManager.GetString("e_PersonOpen", resourceCulture);
            }
        }

        internal static string e_Visitant
        {
            get
            {
                return ResourceManager.GetString("e_Visitant", resourceCulture);
            }
        }

        internal static string endStartTimeErr
        {
            get
            {
                return ResourceManager.GetString("endStartTimeErr", resourceCulture);
            }
        }

        internal static string eventStart
        {
            get
            {
                return ResourceManager.GetString("eventStart", resourceCulture);
            }
        }

        internal static string everyPageDatas
        {
            get
            {
                return ResourceManager.GetString("everyPageDatas", resourceCulture);
            }
        }

        internal static string FreeExpense
        {
            get
            {
                return ResourceManager.GetString("FreeExpense", resourceCulture);
            }
        }

        internal static string FrmAbout
        {
            get
            {
                return ResourceManager.GetString("FrmAbout", resourceCulture);
            }
        }

        internal static string FrmLogin
        {
            get
            {
                return ResourceManager.GetString("FrmLogin", resourceCulture);
            }
        }

        internal static string FrmMain
        {
            get
            {
                return ResourceManager.GetString("FrmMain", resourceCulture);
            }
        }

        internal static string FrmUpLoadManage
        {
            get
            {
                return ResourceManager.GetString("FrmUpLoadManage", resourceCulture);
            }
        }

        internal static string FullMoney
        {
            get
            {
                return ResourceManager.GetString("FullMoney", resourceCulture);
            }
        }

        internal static string gbIsOpen
        {
            get
            {
                return ResourceManager.GetString("gbIsOpen", resourceCulture);
            }
        }

        internal static string gbLimitInMode
        {
            get
            {
                return ResourceManager.GetString("gbLimitInMode", resourceCulture);
            }
        }

        internal static string gbLinkPer
        {
            get
            {
                return ResourceManager.GetString("gbLinkPer", resourceCulture);
            }
        }

        internal static string gbSail
        {
            get
            {
                return ResourceManager.GetString("gbSail", resourceCulture);
            }
        }

        internal static string handOpen
        {
            get
            {
                return ResourceManager.GetString("handOpen", resourceCulture);
            }
        }

        internal static string hours_minutes_seconds
        {
            get
            {
                return ResourceManager.GetString("hours_minutes_seconds", resourceCulture);
            }
        }

        internal static string InNote
        {
            get
            {
                return ResourceManager.GetString("InNote", resourceCulture);
            }
        }

        internal static string InParkTime
        {
            get
            {
                return ResourceManager.GetString("InParkTime", resourceCulture);
            }
        }

        internal static string InPort
        {
            get
            {
                return ResourceManager.GetString("InPort", resourceCulture);
            }
        }

        internal static string inportExp
        {
            get
            {
                return ResourceManager.GetString("inportExp", resourceCulture);
            }
        }

        internal static string inportNotNull
        {
            get
            {
                return ResourceManager.GetString("inportNotNull", resourceCulture);
            }
        }

        internal static string inportPassNoSave
        {
            get
            {
                return ResourceManager.GetString("inportPassNoSave", resourceCulture);
            }
        }

        internal static string inportSelect
        {
            get
            {
                return ResourceManager.GetString("inportSelect", resourceCulture);
            }
        }

        internal static string lastLoginTime
        {
            get
            {
                return ResourceManager.GetString("lastLoginTime", resourceCulture);
            }
        }

        internal static string lblAbatementMoney
        {
            get
            {
                return ResourceManager.GetString("lblAbatementMoney", resourceCulture);
            }
        }

        internal static string lblAbatementType
        {
            get
            {
                return ResourceManager.GetString("lblAbatementType", resourceCulture);
            }
        }

        internal static string lblAccessName
        {
            get
            {
                return ResourceManager.GetString("lblAccessName", resourceCulture);
            }
        }

        internal static string lblActualMoney
        {
            get
            {
                return ResourceManager.GetString("lblActualMoney", resourceCulture);
            }
        }

        internal static string lblAdvancePayment
        {
            get
            {
                return ResourceManager.GetString("lblAdvancePayment", resourceCulture);
            }
        }

        internal static string lblAllMoney
        {
            get
            {
                return ResourceManager.GetString("lblAllMoney", resourceCulture);
            }
        }

        internal static string lblBeginTime
        {
            get
            {
                return ResourceManager.GetString("lblBeginTime", resourceCulture);
            }
        }

        internal static string lblBeginTo
        {
            get
            {
                return ResourceManager.GetString("lblBeginTo", resourceCulture);
            }
        }

        internal static string lblBudyTime
        {
            get
            {
                return ResourceManager.GetString("lblBudyTime", resourceCulture);
            }
        }

        internal static string lblBudyTimeLength
        {
            get
            {
                return ResourceManager.GetString("lblBudyTimeLength", resourceCulture);
            }
        }

        internal static string lblBusinessMoney
        {
            get
            {
                return ResourceManager.GetString("lblBusinessMoney", resourceCulture);
            }
        }

        internal static string lblCarDiscount
        {
            get
            {
                return ResourceManager.GetString("lblCarDiscount", resourceCulture);
            }
        }

        internal static string lblCarMoney
        {
            get
            {
                return ResourceManager.GetString("lblCarMoney", resourceCulture);
            }
        }

        internal static string lblCarNum
        {
            get
            {
                return ResourceManager.GetString("lblCarNum", resourceCulture);
            }
        }

        internal static string lblCarPerson
        {
            get
            {
                return ResourceManager.GetString("lblCarPerson", resourceCulture);
            }
        }

        internal static string lblCarType
        {
            get
            {
                return ResourceManager.GetString("lblCarType", resourceCulture);
            }
        }

        internal static string lblCarVirtualMoney
        {
            get
            {
                return ResourceManager.GetString("lblCarVirtualMoney", resourceCulture);
            }
        }

        internal static string lblCenterView
        {
            get
            {
                return ResourceManager.GetString("lblCenterView", resourceCulture);
            }
        }

        internal static string lblChanageSucceed
        {
            get
            {
                return ResourceManager.GetString("lblChanageSucceed", resourceCulture);
            }
        }

        internal static string lblChangeManager
        {
            get
            {
                return ResourceManager.GetString("lblChangeManager", resourceCulture);
            }
        }

        internal static string lblCharge
        {
            get
            {
                return ResourceManager.GetString("lblCharge", resourceCulture);
            }
        }

        internal static string lblChargeMoney
        {
            get
            {
                return ResourceManager.GetString("lblChargeMoney", resourceCulture);
            }
        }

        internal static string lblChargeOpenMoney
        {
            get
            {
                return ResourceManager.GetString("lblChargeOpenMoney", resourceCulture);
            }
        }

        internal static string lblChargeType
        {
            get
            {
                return ResourceManager.GetString("lblChargeType", resourceCulture);
            }
        }

        internal static string lblCurManager
        {
            get
            {
                return ResourceManager.GetString("lblCurManager", resourceCulture);
            }
        }

        internal static string lblCurMessage
        {
            get
            {
                return ResourceManager.GetString("lblCurMessage", resourceCulture);
            }
        }

        internal static string lblCurTime
        {
            get
            {
                return ResourceManager.GetString("lblCurTime", resourceCulture);
            }
        }

        internal static string lblCustom
        {
            get
            {
                return ResourceManager.GetString("lblCustom", resourceCulture);
            }
        }

        internal static string lblDataCount
        {
            get
            {
                return ResourceManager.GetString("lblDataCount", resourceCulture);
            }
        }

        internal static string lblDataSearchNum
        {
            get
            {
                return ResourceManager.GetString("lblDataSearchNum", resourceCulture);
            }
        }

        internal static string lblDataSearchNumInit
        {
            get
            {
                return ResourceManager.GetString("lblDataSearchNumInit", resourceCulture);
            }
        }

        internal static string lblDefaultCarTop
        {
            get
            {
                return ResourceManager.GetString("lblDefaultCarTop", resourceCulture);
            }
        }

        internal static string lblDesc
        {
            get
            {
                return ResourceManager.GetString("lblDesc", resourceCulture);
            }
        }

        internal static string lblEditPassword
        {
            get
            {
                return ResourceManager.GetString("lblEditPassword", resourceCulture);
            }
        }

        internal static string lblEditPasswordError
        {
            get
            {
                return ResourceManager.GetString("lblEditPasswordError", resourceCulture);
            }
        }

        internal static string lblEditPasswordSuccess
        {
            get
            {
                return ResourceManager.GetString("lblEditPasswordSuccess", resourceCulture);
            }
        }

        internal static string lblEndTime
        {
            get
            {
                return ResourceManager.GetString("lblEndTime", resourceCulture);
            }
        }

        internal static string lblExceptionRun
        {
            get
            {
                return ResourceManager.GetString("lblExceptionRun", resourceCulture);
            }
        }

        internal static string lblFeeChargingType
        {
            get
            {
                return ResourceManager.GetString("lblFeeChargingType", resourceCulture);
            }
        }

        internal static string lblFreeCode
        {
            get
            {
                return ResourceManager.GetString("lblFreeCode", resourceCulture);
            }
        }

        internal static string lblFreeRun
        {
            get
            {
                return ResourceManager.GetString("lblFreeRun", resourceCulture);
            }
        }

        internal static string lblHandOut
        {
            get
            {
                return ResourceManager.GetString("lblHandOut", resourceCulture);
            }
        }

        internal static string lblInArea
        {
            get
            {
                return ResourceManager.GetString("lblInArea", resourceCulture);
            }
        }

        internal static string lblInCar
        {
            get
            {
                return ResourceManager.GetString("lblInCar", resourceCulture);
            }
        }

        internal static string lblInCarImage
        {
            get
            {
                return ResourceManager.GetString("lblInCarImage", resourceCulture);
            }
        }

        internal static string lblIndistinctCarNo
        {
            get
            {
                return ResourceManager.GetString("lblIndistinctCarNo", resourceCulture);
            }
        }

        internal static string lblInImage
        {
            get
            {
                return ResourceManager.GetString("lblInImage", resourceCulture);
            }
        }

        internal static string lblInOut
        {
            get
            {
                return ResourceManager.GetString("lblInOut", resourceCulture);
            }
        }

        internal static string lblInOutCarPartMessageIn
        {
            get
            {
                return ResourceManager.GetString("lblInOutCarPartMessageIn", resourceCulture);
            }
        }

        internal static string lblInOutCarPartMessageOut
        {
            get
            {
                return ResourceManager.GetString("lblInOutCarPartMessageOut", resourceCulture);
            }
        }

        internal static string lblInOutImage
        {
            get
            {
                return ResourceManager.GetString("lblInOutImage", resourceCulture);
            }
        }

        internal static string lblInOutNote
        {
            get
            {
                return ResourceManager.GetString("lblInOutNote", resourceCulture);
            }
        }

        internal static string lblInOutPass
        {
            get
            {
                return ResourceManager.GetString("lblInOutPass", resourceCulture);
            }
        }

        internal static string lblInPart
        {
            get
            {
                return ResourceManager.GetString("lblInPart", resourceCulture);
            }
        }

        internal static string lblInSure
        {
            get
            {
                return ResourceManager.GetString("lblInSure", resourceCulture);
            }
        }

        internal static string lblInterface
        {
            get
            {
                return ResourceManager.GetString("lblInterface", resourceCulture);
            }
        }

        internal static string lblInTime
        {
            get
            {
                return ResourceManager.GetString("lblInTime", resourceCulture);
            }
        }

        internal static string lblLayout
        {
            get
            {
                return ResourceManager.GetString("lblLayout", resourceCulture);
            }
        }

        internal static string lblLicenseInformation
        {
            get
            {
                return ResourceManager.GetString("lblLicenseInformation", resourceCulture);
            }
        }

        internal static string lblLimitInMode
        {
            get
            {
                return ResourceManager.GetString("lblLimitInMode", resourceCulture);
            }
        }

        internal static string lblLinkAddress
        {
            get
            {
                return ResourceManager.GetString("lblLinkAddress", resourceCulture);
            }
        }

        internal static string lblLinkPassword
        {
            get
            {
                return ResourceManager.GetString("lblLinkPassword", resourceCulture);
            }
        }

        internal static string lblLinkUserName
        {
            get
            {
                return ResourceManager.GetString("lblLinkUserName", resourceCulture);
            }
        }

        internal static string lblLoginPassword
        {
            get
            {
                return ResourceManager.GetString("lblLoginPassword", resourceCulture);
            }
        }

        internal static string lblLoginUser
        {
            get
            {
                return ResourceManager.GetString("lblLoginUser", resourceCulture);
            }
        }

        internal static string lblManager
        {
            get
            {
                return ResourceManager.GetString("lblManager", resourceCulture);
            }
        }

        internal static string lblManagerMessage
        {
            get
            {
                return ResourceManager.GetString("lblManagerMessage", resourceCulture);
            }
        }

        internal static string lblManual
        {
            get
            {
                return ResourceManager.GetString("lblManual", resourceCulture);
            }
        }

        internal static string lblMonitoringViewInOutImage
        {
            get
            {
                return ResourceManager.GetString("lblMonitoringViewInOutImage", resourceCulture);
            }
        }

        internal static string lblMonthCarInOutMore
        {
            get
            {
                return ResourceManager.GetString("lblMonthCarInOutMore", resourceCulture);
            }
        }

        internal static string lblNewPassword
        {
            get
            {
                return ResourceManager.GetString("lblNewPassword", resourceCulture);
            }
        }

        internal static string lblNoRegister
        {
            get
            {
                return ResourceManager.GetString("lblNoRegister", resourceCulture);
            }
        }

        internal static string lblOldPassword
        {
            get
            {
                return ResourceManager.GetString("lblOldPassword", resourceCulture);
            }
        }

        internal static string lblOneCarOnlyPole
        {
            get
            {
                return ResourceManager.GetString("lblOneCarOnlyPole", resourceCulture);
            }
        }

        internal static string lblOneSameIntervaltime
        {
            get
            {
                return ResourceManager.GetString("lblOneSameIntervaltime", resourceCulture);
            }
        }

        internal static string lblOpenNum
        {
            get
            {
                return ResourceManager.GetString("lblOpenNum", resourceCulture);
            }
        }

        internal static string lblOpenState
        {
            get
            {
                return ResourceManager.GetString("lblOpenState", resourceCulture);
            }
        }

        internal static string lblOrderMoney
        {
            get
            {
                return ResourceManager.GetString("lblOrderMoney", resourceCulture);
            }
        }

        internal static string lblOutCar
        {
            get
            {
                return ResourceManager.GetString("lblOutCar", resourceCulture);
            }
        }

        internal static string lblOutCarImage
        {
            get
            {
                return ResourceManager.GetString("lblOutCarImage", resourceCulture);
            }
        }

        internal static string lblOutImage
        {
            get
            {
                return ResourceManager.GetString("lblOutImage", resourceCulture);
            }
        }

        internal static string lblOutPart
        {
            get
            {
                return ResourceManager.GetString("lblOutPart", resourceCulture);
            }
        }

        internal static string lblOutSure
        {
            get
            {
                return ResourceManager.GetString("lblOutSure", resourceCulture);
            }
        }

        internal static string lblOutTime
        {
            get
            {
                return ResourceManager.GetString("lblOutTime", resourceCulture);
            }
        }

        internal static string lblPasswordVerityNull
        {
            get
            {
                return ResourceManager.GetString("lblPasswordVerityNull", resourceCulture);
            }
        }

        internal static string lblPasswordVerityWrong
        {
            get
            {
                return ResourceManager.GetString("lblPasswordVerityWrong", resourceCulture);
            }
        }

        internal static string lblPeriodOfValidity
        {
            get
            {
                return ResourceManager.GetString("lblPeriodOfValidity", resourceCulture);
            }
        }

        internal static string lblPopUpWindowSearch
        {
            get
            {
                return ResourceManager.GetString("lblPopUpWindowSearch", resourceCulture);
            }
        }

        internal static string lblPrintMoneyTick
        {
            get
            {
                return ResourceManager.GetString("lblPrintMoneyTick", resourceCulture);
            }
        }

        internal static string lblPriorityInPart
        {
            get
            {
                return ResourceManager.GetString("lblPriorityInPart", resourceCulture);
            }
        }

        internal static string lblPriorityOutPart
        {
            get
            {
                return ResourceManager.GetString("lblPriorityOutPart", resourceCulture);
            }
        }

        internal static string lblReceivableMoney
        {
            get
            {
                return ResourceManager.GetString("lblReceivableMoney", resourceCulture);
            }
        }

        internal static string lblRegeditNum
        {
            get
            {
                return ResourceManager.GetString("lblRegeditNum", resourceCulture);
            }
        }

        internal static string lblRegeditState
        {
            get
            {
                return ResourceManager.GetString("lblRegeditState", resourceCulture);
            }
        }

        internal static string lblRegister
        {
            get
            {
                return ResourceManager.GetString("lblRegister", resourceCulture);
            }
        }

        internal static string lblRegisterCode
        {
            get
            {
                return ResourceManager.GetString("lblRegisterCode", resourceCulture);
            }
        }

        internal static string lblRemanentCarView
        {
            get
            {
                return ResourceManager.GetString("lblRemanentCarView", resourceCulture);
            }
        }

        internal static string lblRepetitiveUpNum
        {
            get
            {
                return ResourceManager.GetString("lblRepetitiveUpNum", resourceCulture);
            }
        }

        internal static string lblRepetitiveUpTimer
        {
            get
            {
                return ResourceManager.GetString("lblRepetitiveUpTimer", resourceCulture);
            }
        }

        internal static string lblResolution
        {
            get
            {
                return ResourceManager.GetString("lblResolution", resourceCulture);
            }
        }

        internal static string lblResolutionInfo
        {
            get
            {
                return ResourceManager.GetString("lblResolutionInfo", resourceCulture);
            }
        }

        internal static string lblSaleMoney
        {
            get
            {
                return ResourceManager.GetString("lblSaleMoney", resourceCulture);
            }
        }

        internal static string lblSameDeviceIntervaltime
        {
            get
            {
                return ResourceManager.GetString("lblSameDeviceIntervaltime", resourceCulture);
            }
        }

        internal static string lblSDKVersion
        {
            get
            {
                return ResourceManager.GetString("lblSDKVersion", resourceCulture);
            }
        }

        internal static string lblSeller
        {
            get
            {
                return ResourceManager.GetString("lblSeller", resourceCulture);
            }
        }

        internal static string lblSoftRunEnvironment
        {
            get
            {
                return ResourceManager.GetString("lblSoftRunEnvironment", resourceCulture);
            }
        }

        internal static string lblSoftVersion
        {
            get
            {
                return ResourceManager.GetString("lblSoftVersion", resourceCulture);
            }
        }

        internal static string lblStopTime
        {
            get
            {
                return ResourceManager.GetString("lblStopTime", resourceCulture);
            }
        }

        internal static string lblStopTimeLength
        {
            get
            {
                return ResourceManager.GetString("lblStopTimeLength", resourceCulture);
            }
        }

        internal static string lblSucceed
        {
            get
            {
                return ResourceManager.GetString("lblSucceed", resourceCulture);
            }
        }

        internal static string lblSumMoney
        {
            get
            {
                return ResourceManager.GetString("lblSumMoney", resourceCulture);
            }
        }

        internal static string lblsupperInOut
        {
            get
            {
                return ResourceManager.GetString("lblsupperInOut", resourceCulture);
            }
        }

        internal static string lblSurePassword
        {
            get
            {
                return ResourceManager.GetString("lblSurePassword", resourceCulture);
            }
        }

        internal static string lblSurplusPort
        {
            get
            {
                return ResourceManager.GetString("lblSurplusPort", resourceCulture);
            }
        }

        internal static string lblSynchronousIntervaltime
        {
            get
            {
                return ResourceManager.GetString("lblSynchronousIntervaltime", resourceCulture);
            }
        }

        internal static string lblTel
        {
            get
            {
                return ResourceManager.GetString("lblTel", resourceCulture);
            }
        }

        internal static string lblTime
        {
            get
            {
                return ResourceManager.GetString("lblTime", resourceCulture);
            }
        }

        internal static string lblTmpCarDiscount
        {
            get
            {
                return ResourceManager.GetString("lblTmpCarDiscount", resourceCulture);
            }
        }

        internal static string lblTmpCarInOutMore
        {
            get
            {
                return ResourceManager.GetString("lblTmpCarInOutMore", resourceCulture);
            }
        }

        internal static string lblTmpCarMoney
        {
            get
            {
                return ResourceManager.GetString("lblTmpCarMoney", resourceCulture);
            }
        }

        internal static string lblTmpCarVirtualMoney
        {
            get
            {
                return ResourceManager.GetString("lblTmpCarVirtualMoney", resourceCulture);
            }
        }

        internal static string lblTop1
        {
            get
            {
                return ResourceManager.GetString("lblTop1", resourceCulture);
            }
        }

        internal static string lblTop2
        {
            get
            {
                return ResourceManager.GetString("lblTop2", resourceCulture);
            }
        }

        internal static string lblTruckSpaceNum
        {
            get
            {
                return ResourceManager.GetString("lblTruckSpaceNum", resourceCulture);
            }
        }

        internal static string lblUDPServerTime
        {
            get
            {
                return ResourceManager.GetString("lblUDPServerTime", resourceCulture);
            }
        }

        internal static string lblUnitMinute
        {
            get
            {
                return ResourceManager.GetString("lblUnitMinute", resourceCulture);
            }
        }

        internal static string lblUnitSecond
        {
            get
            {
                return ResourceManager.GetString("lblUnitSecond", resourceCulture);
            }
        }

        internal static string lblViewBufIntervaltime
        {
            get
            {
                return ResourceManager.GetString("lblViewBufIntervaltime", resourceCulture);
            }
        }

        internal static string lblViewLayout
        {
            get
            {
                return ResourceManager.GetString("lblViewLayout", resourceCulture);
            }
        }

        internal static string lblVirtualAllMoney
        {
            get
            {
                return ResourceManager.GetString("lblVirtualAllMoney", resourceCulture);
            }
        }

        internal static string lblWatchhouse
        {
            get
            {
                return ResourceManager.GetString("lblWatchhouse", resourceCulture);
            }
        }

        internal static string lblWatchhouseInfo
        {
            get
            {
                return ResourceManager.GetString("lblWatchhouseInfo", resourceCulture);
            }
        }

        internal static string lblWatchhouseName
        {
            get
            {
                return ResourceManager.GetString("lblWatchhouseName", resourceCulture);
            }
        }

        internal static string lblWorkTime
        {
            get
            {
                return ResourceManager.GetString("lblWorkTime", resourceCulture);
            }
        }

        internal static string lblZhuyi
        {
            get
            {
                return ResourceManager.GetString("lblZhuyi", resourceCulture);
            }
        }

        internal static string loginExc
        {
            get
            {
                return ResourceManager.GetString("loginExc", resourceCulture);
            }
        }

        internal static string matchedCar
        {
            get
            {
                return ResourceManager.GetString("matchedCar", resourceCulture);
            }
        }

        internal static string minutes_seconds
        {
            get
            {
                return ResourceManager.GetString("minutes_seconds", resourceCulture);
            }
        }

        internal static string MoneyState_Chaoshi
        {
            get
            {
                return ResourceManager.GetString("MoneyState_Chaoshi", resourceCulture);
            }
        }

        internal static string MoneyState_No
        {
            get
            {
                return ResourceManager.GetString("MoneyState_No", resourceCulture);
            }
        }

        internal static string MoneyState_OverTime
        {
            get
            {
                return ResourceManager.GetString("MoneyState_OverTime", resourceCulture);
            }
        }

        internal static string MoneyState_Yes
        {
            get
            {
                return ResourceManager.GetString("MoneyState_Yes", resourceCulture);
            }
        }

        internal static string monthCar
        {
            get
            {
                return ResourceManager.GetString("monthCar", resourceCulture);
            }
        }

        internal static string monthCarLose
        {
            get
            {
                return ResourceManager.GetString("monthCarLose", resourceCulture);
            }
        }

        internal static string monthCarNote
        {
            get
            {
                return ResourceManager.GetString("monthCarNote", resourceCulture);
            }
        }

        internal static string monthChangeTempCar
        {
            get
            {
                return ResourceManager.GetString("monthChangeTempCar", resourceCulture);
            }
        }

        internal static string noHaveManager
        {
            get
            {
                return ResourceManager.GetString("noHaveManager", resourceCulture);
            }
        }

        internal static string noRegist
        {
            get
            {
                return ResourceManager.GetString("noRegist", resourceCulture);
            }
        }

        internal static string normalExpense
        {
            get
            {
                return ResourceManager.GetString("normalExpense", resourceCulture);
            }
        }

        internal static string onLinedMoney
        {
            get
            {
                return ResourceManager.GetString("onLinedMoney", resourceCulture);
            }
        }

        internal static string onlineFunction
        {
            get
            {
                return ResourceManager.GetString("onlineFunction", resourceCulture);
            }
        }

        internal static string onlineLose
        {
            get
            {
                return ResourceManager.GetString("onlineLose", resourceCulture);
            }
        }

        internal static string onLineMoney
        {
            get
            {
                return ResourceManager.GetString("onLineMoney", resourceCulture);
            }
        }

        internal static string onlinepay
        {
            get
            {
                return ResourceManager.GetString("onlinepay", resourceCulture);
            }
        }

        internal static string onlineSuccess
        {
            get
            {
                return ResourceManager.GetString("onlineSuccess", resourceCulture);
            }
        }

        internal static string OpenView
        {
            get
            {
                return ResourceManager.GetString("OpenView", resourceCulture);
            }
        }

        internal static string OpenViewError
        {
            get
            {
                return ResourceManager.GetString("OpenViewError", resourceCulture);
            }
        }

        internal static string OutNote
        {
            get
            {
                return ResourceManager.GetString("OutNote", resourceCulture);
            }
        }

        internal static string OutParkTime
        {
            get
            {
                return ResourceManager.GetString("OutParkTime", resourceCulture);
            }
        }

        internal static string OutPort
        {
            get
            {
                return ResourceManager.GetString("OutPort", resourceCulture);
            }
        }

        internal static string outWorkTime
        {
            get
            {
                return ResourceManager.GetString("outWorkTime", resourceCulture);
            }
        }

        internal static string ParkOutChargeTicket
        {
            get
            {
                return ResourceManager.GetString("ParkOutChargeTicket", resourceCulture);
            }
        }

        internal static string passwordCharVerification
        {
            get
            {
                return ResourceManager.GetString("passwordCharVerification", resourceCulture);
            }
        }

        internal static string passwordEdit
        {
            get
            {
                return ResourceManager.GetString("passwordEdit", resourceCulture);
            }
        }

        internal static string passwordIsWrong
        {
            get
            {
                return ResourceManager.GetString("passwordIsWrong", resourceCulture);
            }
        }

        internal static string passwordLength
        {
            get
            {
                return ResourceManager.GetString("passwordLength", resourceCulture);
            }
        }

        internal static string passwordWrong
        {
            get
            {
                return ResourceManager.GetString("passwordWrong", resourceCulture);
            }
        }

        internal static string PayByCard
        {
            get
            {
                return ResourceManager.GetString("PayByCard", resourceCulture);
            }
        }

        internal static string printTick
        {
            get
            {
                return ResourceManager.GetString("printTick", resourceCulture);
            }
        }

        internal static string rbClose
        {
            get
            {
                return ResourceManager.GetString("rbClose", resourceCulture);
            }
        }

        internal static string rbOpen
        {
            get
            {
                return ResourceManager.GetString("rbOpen", resourceCulture);
            }
        }

        internal static string recognitionArea
        {
            get
            {
                return ResourceManager.GetString("recognitionArea", resourceCulture);
            }
        }

        internal static string recognitionTime
        {
            get
            {
                return ResourceManager.GetString("recognitionTime", resourceCulture);
            }
        }

        internal static string RegeditAddressErr
        {
            get
            {
                return ResourceManager.GetString("RegeditAddressErr", resourceCulture);
            }
        }

        internal static string repetitiveCar
        {
            get
            {
                return ResourceManager.GetString("repetitiveCar", resourceCulture);
            }
        }

        internal static string rightKeyLayout
        {
            get
            {
                return ResourceManager.GetString("rightKeyLayout", resourceCulture);
            }
        }

        internal static string SearchNoCount
        {
            get
            {
                return ResourceManager.GetString("SearchNoCount", resourceCulture);
            }
        }

        internal static string seconds
        {
            get
            {
                return ResourceManager.GetString("seconds", resourceCulture);
            }
        }

        internal static string sellExpense
        {
            get
            {
                return ResourceManager.GetString("sellExpense", resourceCulture);
            }
        }

        internal static string serverClose
        {
            get
            {
                return ResourceManager.GetString("serverClose", resourceCulture);
            }
        }

        internal static string serverCloseLineTimes
        {
            get
            {
                return ResourceManager.GetString("serverCloseLineTimes", resourceCulture);
            }
        }

        internal static string softClosing
        {
            get
            {
                return ResourceManager.GetString("softClosing", resourceCulture);
            }
        }

        internal static string startEndTimeErr
        {
            get
            {
                return ResourceManager.GetString("startEndTimeErr", resourceCulture);
            }
        }

        internal static string StayTimen
        {
            get
            {
                return ResourceManager.GetString("StayTimen", resourceCulture);
            }
        }

        internal static string str_SearchWaiting
        {
            get
            {
                return ResourceManager.GetString("str_SearchWaiting", resourceCulture);
            }
        }

        internal static string sumPageDatas
        {
            get
            {
                return ResourceManager.GetString("sumPageDatas", resourceCulture);
            }
        }

        internal static string tbpEditPassword
        {
            get
            {
                return ResourceManager.GetString("tbpEditPassword", resourceCulture);
            }
        }

        internal static string tbpSearchDevice
        {
            get
            {
                return ResourceManager.GetString("tbpSearchDevice", resourceCulture);
            }
        }

        internal static string tbpViewLayout
        {
            get
            {
                return ResourceManager.GetString("tbpViewLayout", resourceCulture);
            }
        }

        internal static string tbpWebServices
        {
            get
            {
                return ResourceManager.GetString("tbpWebServices", resourceCulture);
            }
        }

        internal static string tbpWinSetting
        {
            get
            {
                return ResourceManager.GetString("tbpWinSetting", resourceCulture);
            }
        }

        internal static string tempCar
        {
            get
            {
                return ResourceManager.GetString("tempCar", resourceCulture);
            }
        }

        internal static string tempCarMinCharge
        {
            get
            {
                return ResourceManager.GetString("tempCarMinCharge", resourceCulture);
            }
        }

        internal static string tempCarNoSave
        {
            get
            {
                return ResourceManager.GetString("tempCarNoSave", resourceCulture);
            }
        }

        internal static string tempCarNoWay
        {
            get
            {
                return ResourceManager.GetString("tempCarNoWay", resourceCulture);
            }
        }

        internal static string testLinkLose
        {
            get
            {
                return ResourceManager.GetString("testLinkLose", resourceCulture);
            }
        }

        internal static string TipCarNumber
        {
            get
            {
                return ResourceManager.GetString("TipCarNumber", resourceCulture);
            }
        }

        internal static string tmpCar
        {
            get
            {
                return ResourceManager.GetString("tmpCar", resourceCulture);
            }
        }

        internal static string tsm_Reconnection
        {
            get
            {
                return ResourceManager.GetString("tsm_Reconnection", resourceCulture);
            }
        }

        internal static string UCClose
        {
            get
            {
                return ResourceManager.GetString("UCClose", resourceCulture);
            }
        }

        internal static string UCEditCarNum
        {
            get
            {
                return ResourceManager.GetString("UCEditCarNum", resourceCulture);
            }
        }

        internal static string UCEditPassword
        {
            get
            {
                return ResourceManager.GetString("UCEditPassword", resourceCulture);
            }
        }

        internal static string UCMaxView
        {
            get
            {
                return ResourceManager.GetString("UCMaxView", resourceCulture);
            }
        }

        internal static string UCTrafficRestrictionMode
        {
            get
            {
                return ResourceManager.GetString("UCTrafficRestrictionMode", resourceCulture);
            }
        }

        internal static string whitechangeTempCar
        {
            get
            {
                return ResourceManager.GetString("whitechangeTempCar", resourceCulture);
            }
        }

        internal static string whiteNote
        {
            get
            {
                return ResourceManager.GetString("whiteNote", resourceCulture);
            }
        }

        internal static string whiteNoteLose
        {
            get
            {
                return ResourceManager.GetString("whiteNoteLose", resourceCulture);
            }
        }
    }
}
