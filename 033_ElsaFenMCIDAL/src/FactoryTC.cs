/*
 * Builds the data-access object behind each interface by reflection, so callers work only with the
 * interfaces while EnvironmentInfo.DALType picks the implementation at run time. Every Create
 * method builds a namespace of the form ElsaFen.MC.<DALType>.<module> and appends a class name to
 * get the full type name. It passes both strings to fun.CreateObj and casts the result to the
 * interface it returns. EnvironmentInfo.DALType is read again on each call, so a change to it
 * affects only later calls. The class itself keeps no fields.
 */
using Framework.Utility;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IDAL
{
    /// <summary>
    /// Only static factory methods live here. The module segment written into each method's string
    /// decides which namespace is searched, not the #region the method sits in.
    /// </summary>
    public class FactoryTC
    {
        public static ISystemSetting CreateSystemSetting()
        {
            // The first argument is the full type name, the second the namespace it is loaded
            // from. With DALType "X" this gives type "ElsaFen.MC.X.SystemSetting.SystemSetting"
            // from "ElsaFen.MC.X.SystemSetting".
            string path = string.Format("ElsaFen.MC.{0}.SystemSetting", EnvironmentInfo.DALType);
            // This is a plain C# reference cast. An object that does not implement ISystemSetting
            // raises InvalidCastException at this point, and a null result passes through as null.
            // The same holds for the cast in every other Create method.
            return (ISystemSetting)fun.CreateObj(path + ".SystemSetting", path);
        }

        public static IWorkStation CreateWorkStation()
        {
            // Concatenation and string.Format build identical strings here. With DALType "X" the
            // namespace is ElsaFen.MC.X.DeviceManage and the type is
            // ElsaFen.MC.X.DeviceManage.WorkStation.
            string path = "ElsaFen.MC." + EnvironmentInfo.DALType + ".DeviceManage";
            return (IWorkStation)fun.CreateObj(path + ".WorkStation", path);
        }

        #region BaseInfo
        public static IDeletedEmployee CreateDeletedEmployee()
        {
            // DeletedEmployee, Department, Employee and Template are all looked up in the HR
            // namespace, and so is ParkCarNumber further down.
            string path = string.Format("ElsaFen.MC.{0}.HR", EnvironmentInfo.DALType);
            return (IDeletedEmployee)fun.CreateObj(path + ".DeletedEmployee", path);
        }

        public static IDepartment CreateDepartment()
        {
            // With DALType "X" this resolves ElsaFen.MC.X.HR.Department, the same namespace
            // CreateDeletedEmployee and CreateEmployee pass.
            string path = "ElsaFen.MC." + EnvironmentInfo.DALType + ".HR";
            return (IDepartment)fun.CreateObj(path + ".Department", path);
        }

        public static IEmployee CreateEmployee()
        {
            string path = string.Format("ElsaFen.MC.{0}.HR", EnvironmentInfo.DALType);
            return (IEmployee)fun.CreateObj(path + ".Employee", path);
        }
        
        /// <summary>
        /// The class name DataProcess differs from the interface name IDataManage, so this string
        /// has to follow any rename of the implementing class. With DALType "X" the type is
        /// ElsaFen.MC.X.DataManage.DataProcess.
        /// </summary>
        public static IDataManage CreateDataProcess()
        {
            string path = string.Format("ElsaFen.MC.{0}.DataManage", EnvironmentInfo.DALType);
            return (IDataManage)fun.CreateObj(path + ".DataProcess", path);
        }

        public static ITemplate CreateTemplate()
        {
            string path = "ElsaFen.MC." + EnvironmentInfo.DALType + ".HR";
            // Template comes from HR like the employee classes, not from SystemSetting.
            return (ITemplate)fun.CreateObj(path + ".Template", path);
        }
        #endregion

        #region SystemConfig
        public static IEventLog CreateEventLog()
        {
            // EventLog, Menu, Privilege, Role and User all pass the same SystemSetting namespace
            // string that CreateSystemSetting uses, and differ only in the class name appended.
            string path = string.Format("ElsaFen.MC.{0}.SystemSetting", EnvironmentInfo.DALType);
            return (IEventLog)fun.CreateObj(path + ".EventLog", path);
        }

        public static IMenu CreateMenu()
        {
            string path = string.Format("ElsaFen.MC.{0}.SystemSetting", EnvironmentInfo.DALType);
            return (IMenu)fun.CreateObj(path + ".Menu", path);
        }

        public static IPrivilege CreatePrivilege()
        {
            string path = string.Format("ElsaFen.MC.{0}.SystemSetting", EnvironmentInfo.DALType);
            return (IPrivilege)fun.CreateObj(path + ".Privilege", path);
        }

        public static IRole CreateRole()
        {
            string path = string.Format("ElsaFen.MC.{0}.SystemSetting", EnvironmentInfo.DALType);
            return (IRole)fun.CreateObj(path + ".Role", path);
        }

        public static IUser CreateUser()
        {
            string path = string.Format("ElsaFen.MC.{0}.SystemSetting", EnvironmentInfo.DALType);
            return (IUser)fun.CreateObj(path + ".User", path);
        }

        public static IReportTemplate CreateReportTemplate()
        {
            // Report templates come from a separate Report namespace rather than SystemSetting,
            // even though this method sits in the SystemConfig region.
            string path = string.Format("ElsaFen.MC.{0}.Report", EnvironmentInfo.DALType);
            return (IReportTemplate)fun.CreateObj(path + ".ReportTemplate", path);
        }



        #endregion

        #region ParkInfo
        public static IBC CreateBC()
        {
            // BC is resolved from ChargingStandard although it is grouped under ParkInfo. With
            // DALType "X" the type name is ElsaFen.MC.X.ChargingStandard.BC.
            string path = string.Format("ElsaFen.MC.{0}.ChargingStandard", EnvironmentInfo.DALType);
            return (IBC)fun.CreateObj(path + ".BC", path);
        }

        public static IParkChannel CreateParkChannel()
        {
            // The park classes that follow (channels, devices, device areas, parks, park areas,
            // area channels, versions, the black sheet and card types) are all resolved from the
            // SystemSetting namespace.
            string path = string.Format("ElsaFen.MC.{0}.SystemSetting", EnvironmentInfo.DALType);
            return (IParkChannel)fun.CreateObj(path + ".ParkChannel", path);
        }


        public static IDevice CreateDevice()
        {
            string path = string.Format("ElsaFen.MC.{0}.SystemSetting", EnvironmentInfo.DALType);
            return (IDevice)fun.CreateObj(path + ".Device", path);
        }

        public static IDeviceArea CreateDeviceArea()
        {
            string path = string.Format("ElsaFen.MC.{0}.SystemSetting", EnvironmentInfo.DALType);
            return (IDeviceArea)fun.CreateObj(path + ".DeviceArea", path);
        }

        public static IPark CreatePark()
        {
            string path = string.Format("ElsaFen.MC.{0}.SystemSetting", EnvironmentInfo.DALType);
            return (IPark)fun.CreateObj(path + ".Park", path);
        }

        public static IParkArea CreateParkArea()
        {
            string path = string.Format("ElsaFen.MC.{0}.SystemSetting", EnvironmentInfo.DALType);
            return (IParkArea)fun.CreateObj(path + ".ParkArea", path);
        }

        public static IParkAreaChannel CreateParkAreaChannel()
        {
            string path = string.Format("ElsaFen.MC.{0}.SystemSetting", EnvironmentInfo.DALType);
            return (IParkAreaChannel)fun.CreateObj(path + ".ParkAreaChannel", path);
        }

        public static IParkVer CreateParkVer()
        {
            string path = string.Format("ElsaFen.MC.{0}.SystemSetting", EnvironmentInfo.DALType);
            // With DALType "X" this gives ElsaFen.MC.X.SystemSetting.ParkVer, which must implement
            // IParkVer for the cast to succeed.
            return (IParkVer)fun.CreateObj(path + ".ParkVer", path);
        }

        public static IParkBlackSheet CreateParkBlackSheet()
        {
            string path = string.Format("ElsaFen.MC.{0}.SystemSetting", EnvironmentInfo.DALType);
            return (IParkBlackSheet)fun.CreateObj(path + ".ParkBlackSheet", path);
        }

        public static ICardType CreateCardType()
        {
            string path = string.Format("ElsaFen.MC.{0}.SystemSetting", EnvironmentInfo.DALType);
            // CardType is the last class in this region, and like the rest of it, it comes from
            // SystemSetting.
            return (ICardType)fun.CreateObj(path + ".CardType", path);
        }
        #endregion

        #region Charging

        public static IDiscountPolicy CreateDiscountPolicy()
        {
            // Every method in the Charging region passes the ChargingStandard namespace and
            // differs only in the class name appended.
            string path = string.Format("ElsaFen.MC.{0}.ChargingStandard", EnvironmentInfo.DALType);
            return (IDiscountPolicy)fun.CreateObj(path + ".DiscountPolicy", path);
        }

        public static IDiscountShop CreateDiscountShop()
        {
            string path = string.Format("ElsaFen.MC.{0}.ChargingStandard", EnvironmentInfo.DALType);
            return (IDiscountShop)fun.CreateObj(path + ".DiscountShop", path);
        }

        public static IMonthChargingStandard CreateMonthChargingStandard()
        {
            string path = string.Format("ElsaFen.MC.{0}.ChargingStandard", EnvironmentInfo.DALType);
            return (IMonthChargingStandard)fun.CreateObj(path + ".MonthChargingStandard", path);
        }

        public static IOverTimeChargingStandard CreateOverTimeChargingStandard()
        {
            string path = string.Format("ElsaFen.MC.{0}.ChargingStandard", EnvironmentInfo.DALType);
            return (IOverTimeChargingStandard)fun.CreateObj(path + ".OverTimeChargingStandard", path);
        }

        public static ITempChargingStandard CreateTempChargingStandard()
        {
            string path = string.Format("ElsaFen.MC.{0}.ChargingStandard", EnvironmentInfo.DALType);
            return (ITempChargingStandard)fun.CreateObj(path + ".TempChargingStandard", path);
        }

        public static ITempChargingStandardEx CreateTempChargingStandardEx()
        {
            string path = string.Format("ElsaFen.MC.{0}.ChargingStandard", EnvironmentInfo.DALType);
            // TempChargingStandardEx is a separate class name, so the string must match it
            // exactly. With DALType "X" it is
            // ElsaFen.MC.X.ChargingStandard.TempChargingStandardEx.
            return (ITempChargingStandardEx)fun.CreateObj(path + ".TempChargingStandardEx", path);
        }

        public static ITicketRecord CreateTicketRecord()
        {
            string path = string.Format("ElsaFen.MC.{0}.ChargingStandard", EnvironmentInfo.DALType);
            return (ITicketRecord)fun.CreateObj(path + ".TicketRecord", path);
        }

        public static IUserWork CreateUserWork()
        {
            string path = string.Format("ElsaFen.MC.{0}.ChargingStandard", EnvironmentInfo.DALType);
            return (IUserWork)fun.CreateObj(path + ".UserWork", path);
        }

        public static IUserWorkRecord CreateUserWorkRecord()
        {
            string path = string.Format("ElsaFen.MC.{0}.ChargingStandard", EnvironmentInfo.DALType);
            return (IUserWorkRecord)fun.CreateObj(path + ".UserWorkRecord", path);
        }

        public static IParkWxStatement CreateParkWxStatement()
        {
            string path = string.Format("ElsaFen.MC.{0}.ChargingStandard", EnvironmentInfo.DALType);
            // ParkWxStatement and ParkWxAllStatement are two distinct classes with two distinct
            // interfaces, both resolved from ChargingStandard.
            return (IParkWxStatement)fun.CreateObj(path + ".ParkWxStatement", path);
        }

        public static IParkWxAllStatement CreateParkWxAllStatement()
        {
            string path = string.Format("ElsaFen.MC.{0}.ChargingStandard", EnvironmentInfo.DALType);
            return (IParkWxAllStatement)fun.CreateObj(path + ".ParkWxAllStatement", path);
        }

        public static IUserWorkConfirm CreateUserWorkConfirm()
        {
            string path = string.Format("ElsaFen.MC.{0}.ChargingStandard", EnvironmentInfo.DALType);
            return (IUserWorkConfirm)fun.CreateObj(path + ".UserWorkConfirm", path);
        }
        
        #endregion

        #region 设备监控
        public static IDownLoad CreateDownLoad()
       {
           // DownLoad is the only class taken from the DeviceMonitor namespace.
           string path = string.Format("ElsaFen.MC.{0}.DeviceMonitor", EnvironmentInfo.DALType);
           return (IDownLoad)fun.CreateObj(path + ".DownLoad", path);
       }
        #endregion

        #region Device Record

        public static IDeviceChargeRecord CreateDeviceChargeRecord()
       {
           // Charge, in/out, citizen, in, out and meter records come from DeviceRecord.
           // ParkCarNumber and the two issue classes below use other namespaces despite sharing
           // this region.
           string path = string.Format("ElsaFen.MC.{0}.DeviceRecord", EnvironmentInfo.DALType);
           return (IDeviceChargeRecord)fun.CreateObj(path + ".DeviceChargeRecord", path);
       }

        public static IDeviceRecordInOut CreateDeviceRecordInOut()
        {
            string path = string.Format("ElsaFen.MC.{0}.DeviceRecord", EnvironmentInfo.DALType);
            return (IDeviceRecordInOut)fun.CreateObj(path + ".DeviceRecordInOut", path);
        }

        public static IRecordCitizen CreateRecordCitizen()
        {
            string path = string.Format("ElsaFen.MC.{0}.DeviceRecord", EnvironmentInfo.DALType);
            return (IRecordCitizen)fun.CreateObj(path + ".RecordCitizen", path);
        }

        public static IRecordIn CreateRecordIn()
        {
            string path = string.Format("ElsaFen.MC.{0}.DeviceRecord", EnvironmentInfo.DALType);
            // With DALType "X" this resolves ElsaFen.MC.X.DeviceRecord.RecordIn.
            return (IRecordIn)fun.CreateObj(path + ".RecordIn", path);
        }

        public static IRecordOut CreateRecordOut()
        {
            string path = string.Format("ElsaFen.MC.{0}.DeviceRecord", EnvironmentInfo.DALType);
            return (IRecordOut)fun.CreateObj(path + ".RecordOut", path);
        }

        public static IRecordMeter CreateRecordMeter()
        {
            string path = string.Format("ElsaFen.MC.{0}.DeviceRecord", EnvironmentInfo.DALType);
            return (IRecordMeter)fun.CreateObj(path + ".RecordMeter", path);
        }

        public static IParkCarNumber CreateParkCarNumber()
        {
            string path = string.Format("ElsaFen.MC.{0}.HR", EnvironmentInfo.DALType);
            // ParkCarNumber resolves under HR despite its region, giving
            // ElsaFen.MC.X.HR.ParkCarNumber for DALType "X".
            return (IParkCarNumber)fun.CreateObj(path + ".ParkCarNumber", path);
        }

        public static IIssue CreateIssue()
        {
            // Issue and IssueRecord are the only classes taken from the IssueManage namespace.
            string path = string.Format("ElsaFen.MC.{0}.IssueManage", EnvironmentInfo.DALType);
            return (IIssue)fun.CreateObj(path + ".Issue", path);
        }

        public static IIssueRecord CreateIssueRecord()
        {
            string path = string.Format("ElsaFen.MC.{0}.IssueManage", EnvironmentInfo.DALType);
            return (IIssueRecord)fun.CreateObj(path + ".IssueRecord", path);
        }

        #endregion
    }
}
