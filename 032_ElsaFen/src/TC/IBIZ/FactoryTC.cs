/*
 * Creates business-logic objects by reflection: each factory method passes a class name and an
 * assembly name to fun.CreateObj and casts the result to the matching interface, so concrete types
 * are chosen by name at run time. Recognition drivers are kept in a static Hashtable keyed by IP
 * address and guarded by a shared lock object. Repeated requests for one address return the same
 * driver until ClearIrecognise disconnects and empties the cache. GetAttrInfo builds a
 * DeviceAttributesInfo package from system settings, channel settings and EnvironmentInfo values.
 */
using System;
using System.Collections;
using System.Linq;
using Framework.Utility;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.IBIZ;

namespace ElsaFen.TC.IBIZ
{
    /// <summary>
    /// IBIZ接口工厂类
    /// </summary>
    public class FactoryTC
    {
        #region  --根据出入口类型，创建IProcess接口实例--

        /// <summary>
        /// 根据出入口类型，创建IProcess接口实例
        /// </summary>
        /// <param name="enumDeviceEntryType">出入口类型</param>
        /// <returns>IProcess实例</returns>
        public static IProcess CreateIProcess(enumDeviceEntryType enumDeviceEntryType)
        {
            // One string serves as both the assembly name and the namespace prefix, so every class
            // named below must sit in that namespace inside that assembly.
            string assemblyPalce = "ElsaFen.MC.BLL.DeviceManage";//dll和命名空间名称
            switch (enumDeviceEntryType)
            {
                case enumDeviceEntryType.LargeVehicle_In:
                    return (IProcess)fun.CreateObj(assemblyPalce + ".ProcessBigIn", assemblyPalce);
                case enumDeviceEntryType.LargeVehicle_Out:
                    return (IProcess)fun.CreateObj(assemblyPalce + ".ProcessBigOut", assemblyPalce);
                case enumDeviceEntryType.SmallVehicle_In:
                    return (IProcess)fun.CreateObj(assemblyPalce + ".ProcessSmallIn", assemblyPalce);
                case enumDeviceEntryType.SmallVehicle_Out:
                    return (IProcess)fun.CreateObj(assemblyPalce + ".ProcessSmallOut", assemblyPalce);
                case enumDeviceEntryType.MonitoringCenter_In:
                    return (IProcess)fun.CreateObj(assemblyPalce + ".ProcessCenter", assemblyPalce);
                case enumDeviceEntryType.MonitoringCenter_Out:
                    return (IProcess)fun.CreateObj(assemblyPalce + ".ProcessCenterOut", assemblyPalce);
                // Any unlisted entry type falls back to the same class as LargeVehicle_In.
                default:
                    return (IProcess)fun.CreateObj(assemblyPalce + ".ProcessBigIn", assemblyPalce);
            }
        }

        #endregion --根据出入口类型，创建IProcess接口实例--

        #region --设备常用数据操作类型--

        /// <summary>
        /// 创建设备常用数据操作类型
        /// </summary>
        /// <returns>BIZ业务逻辑层实例对象</returns>
        public static IDeviceCommon CreateIDeviceCommon()
        {
            // DeviceCommon comes from the DeviceMonitor assembly, while the process and recogniser
            // classes come from DeviceManage.
            string assemblyPalce = "ElsaFen.MC.BLL.DeviceMonitor";//dll和命名空间名称
            return (IDeviceCommon)fun.CreateObj(assemblyPalce + ".DeviceCommon", assemblyPalce);
        }

        #endregion --设备常用数据操作类型--

        #region --实时监控--

        /// <summary>
        /// 创建实时监控BIZ
        /// </summary>
        /// <returns></returns>
        public static IRealTimeWatch CreateIRealTimeWatchTC()
        {
            string assemblyPalce = "ElsaFen.MC.BLL.DeviceManage";//dll和命名空间名称  
            return (IRealTimeWatch)fun.CreateObj(assemblyPalce + ".RealTimeWatch", assemblyPalce);
        }

        #endregion --实时监控--

        #region --创建IRecognise实例--

        /// <summary>
        /// 创建识别器实例(不缓存、不初始化)
        /// </summary>
        /// <returns></returns>
        public static IRecognise CreateIRecogniseSearch(park_device deviceInfo)
        {
            // This path neither caches nor calls Init, so the caller gets a bare driver object
            // suited to device search.
            if (deviceInfo == null)
                return null;



            string assemblyPalce = "ElsaFen.MC.BLL.DeviceManage";//dll和命名空间名称

            IRecognise recognise = null;
            // IpCameraVehicle, PSam and every unlisted type all map to BRALENO; only LPRecognise
            // and ReadCard get their own classes. CreateIRecognise repeats this mapping, so the
            // two must change together.
            switch (deviceInfo.enumDevice_type)
            {//车牌识别
                case enumDeviceType.LPRecognise:
                    recognise = (IRecognise)fun.CreateObj(assemblyPalce + ".VZLPR", assemblyPalce);
                    break;
                case enumDeviceType.IpCameraVehicle:
                    recognise = (IRecognise)fun.CreateObj(assemblyPalce + ".BRALENO", assemblyPalce);
                    break;
                case enumDeviceType.ReadCard:
                    recognise = (IRecognise)fun.CreateObj(assemblyPalce + ".ZKC4", assemblyPalce);
                    break;
                case enumDeviceType.PSam:
                    recognise = (IRecognise)fun.CreateObj(assemblyPalce + ".BRALENO", assemblyPalce);
                    break;
                default:
                    recognise = (IRecognise)fun.CreateObj(assemblyPalce + ".BRALENO", assemblyPalce);
                    break;
            }

            return recognise;
        }

        public static IRecognise CreateIRecognise(park_device deviceInfo)
        {
            // The IP address is the cache key, so a device without one gets null.
            if (deviceInfo == null || deviceInfo.ip_address == null)
                return null;

            // A cache hit returns the stored instance without calling Init again, whatever the
            // other fields of deviceInfo now hold.
            if (m_recogniseBiz.Contains(deviceInfo.ip_address))
            {
                return (IRecognise)m_recogniseBiz[deviceInfo.ip_address];
            }

            string assemblyPalce = "ElsaFen.MC.BLL.DeviceManage";//dll和命名空间名称

            IRecognise recognise = null;
            switch (deviceInfo.enumDevice_type)
            {//车牌识别       
                case enumDeviceType.LPRecognise:
                    recognise = (IRecognise)fun.CreateObj(assemblyPalce + ".VZLPR", assemblyPalce);
                    break;
                case enumDeviceType.IpCameraVehicle:
                    recognise = (IRecognise)fun.CreateObj(assemblyPalce + ".BRALENO", assemblyPalce);
                    break;
                case enumDeviceType.ReadCard:
                    recognise = (IRecognise)fun.CreateObj(assemblyPalce + ".ZKC4", assemblyPalce);
                    break;
                case enumDeviceType.PSam:
                    recognise = (IRecognise)fun.CreateObj(assemblyPalce + ".BRALENO", assemblyPalce);
                    break;
                default:
                    recognise = (IRecognise)fun.CreateObj(assemblyPalce + ".BRALENO", assemblyPalce);
                    break;
            }

            if (recognise != null)
            {
                // Insertion takes the same obj lock that ClearIrecognise holds while it
                // disconnects and clears the table.
                lock (obj)
                    m_recogniseBiz.Add(deviceInfo.ip_address, recognise);
                bool ret = recognise.Init(deviceInfo, deviceInfo.avoption);
                if (!ret)
                {
                    return null;
                }
            }
            return recognise;
        }

        #endregion --创建IRecognise实例--

        #region --发卡管理--

        /// <summary>
        /// 创建发卡管理实例
        /// </summary>
        /// <returns></returns>
        public static IIssueManage CreateIIssueManage()
        {
            string assemblyPalce = "ElsaFen.MC.BLL.IssueManage";//dll和命名空间名称
            return (IIssueManage)fun.CreateObj(assemblyPalce + ".Issue", assemblyPalce);
        }

        #endregion --发卡管理--

        #region --识别类管理--

        /// <summary>
        /// Recogniser cache: IP address string to IRecognise instance. CreateIRecognise fills it
        /// and ClearIrecognise empties it.
        /// </summary>
        public static Hashtable m_recogniseBiz = new Hashtable();

        public static object obj = new object();

        /// <summary>
        /// Disconnects every cached recogniser with a 10 ms pause after each, then clears the table
        /// so later CreateIRecognise calls build and initialise fresh drivers. An exception from
        /// any Disconnect is logged and skips the Clear, leaving all entries in the table.
        /// </summary>
        public static void ClearIrecognise()
        {
            try
            {
                lock (obj)
                {
                    foreach (DictionaryEntry pair in m_recogniseBiz)
                    {
                        IRecognise value = (IRecognise)pair.Value;
                        value.Disconnect();
                        System.Threading.Thread.Sleep(10);
                    }
                    m_recogniseBiz.Clear();
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
        }

        #endregion --识别类管理--

        #region --获取设备属性的方法--



        /// <summary>
        /// Reads alarm, accuracy, server and charge settings from systemInfo, plus the entry type,
        /// gate styles and workstation flags from channelInfo. Both arguments must be non-null.
        /// </summary>
        public static DeviceAttributesInfo GetAttrInfo(park_channel channelInfo, SystemInfo systemInfo)
        {
            DeviceAttributesInfo attrInfo = new DeviceAttributesInfo();

            attrInfo.AlermDays = systemInfo.AlarmDays;
            attrInfo.ParkingLotId = EnvironmentInfo.ParkID;
            attrInfo.RecordCover = systemInfo.RecordCover;
            attrInfo.AlermDays = systemInfo.AlarmDays;
            attrInfo.FMinCharge = (float)systemInfo.UnMarchChargeMoney;
            attrInfo.MonthCard2TempCard = (systemInfo.Monthcar_To_Tempcar_Flag == 1);
            // The three In entry types give 0 (entrance) and every other type gives 1. The witness
            // block below branches on this value.
            attrInfo.NParkInOutFlag = channelInfo.EntryName == enumDeviceEntryType.LargeVehicle_In || channelInfo.EntryName == enumDeviceEntryType.SmallVehicle_In || channelInfo.EntryName == enumDeviceEntryType.MonitoringCenter_In ? 0 : 1;
            attrInfo.NRecognitionAccuracy = systemInfo.Recognition_Accuracy;
            attrInfo.NRecordMatchAccuracy = systemInfo.RecordRecognition_Accuracy;
            attrInfo.NServerPort = systemInfo.NServerPort;
            attrInfo.SServerIP = systemInfo.SServerIP;
            attrInfo.NScreenType = (int)EnvironmentInfo.ScreenType;
            attrInfo.DeviceEntryType = channelInfo.EntryName;
            // Sixteen ones parsed in base 2 give Int16 -1, and "x4" formats that as "ffff", a mask
            // with all sixteen bits set.
            attrInfo.SupportCarType = Convert.ToInt16("1111111111111111", 2).ToString("x4");
            attrInfo.TempCardOpenGateStyle = (enumOpenGateStyle)(int)channelInfo.int_tempcar_open_type;
            attrInfo.MonthCardOpenGateStyle = (enumOpenGateStyle)(int)channelInfo.int_monthcar_open_type;
            // These witness flags come from EnvironmentInfo.CurrentSystemInfo, not from the
            // systemInfo argument, and they can only raise a gate style to OpenAuto. At an
            // entrance, WitnessIn applies; elsewhere, WitnessOut applies, combined with
            // WitnessMonth or WitnessTemp. Example: at an exit with WitnessOut and WitnessTemp set
            // but WitnessMonth clear, only TempCardOpenGateStyle becomes OpenAuto.
            if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness > 0)
            {
                //如果进口
                if (attrInfo.NParkInOutFlag == 0)
                {
                    if (EnvironmentInfo.CurrentSystemInfo.WitnessIn && EnvironmentInfo.CurrentSystemInfo.WitnessMonth)
                    {
                        attrInfo.MonthCardOpenGateStyle = enumOpenGateStyle.OpenAuto;
                    }

                    if (EnvironmentInfo.CurrentSystemInfo.WitnessIn && EnvironmentInfo.CurrentSystemInfo.WitnessTemp)
                    {
                        attrInfo.TempCardOpenGateStyle = enumOpenGateStyle.OpenAuto;
                    }
                }
                else
                {
                    if (EnvironmentInfo.CurrentSystemInfo.WitnessOut && EnvironmentInfo.CurrentSystemInfo.WitnessMonth)
                    {
                        attrInfo.MonthCardOpenGateStyle = enumOpenGateStyle.OpenAuto;
                    }

                    if (EnvironmentInfo.CurrentSystemInfo.WitnessOut && EnvironmentInfo.CurrentSystemInfo.WitnessTemp)
                    {
                        attrInfo.TempCardOpenGateStyle = enumOpenGateStyle.OpenAuto;
                    }
                }
            }
            IssueManage carIssue = new IssueManage();
            IIssueManage biz = FactoryTC.CreateIIssueManage();
            carIssue = biz.GetByCarNO(string.Empty);
            // The flag defaults to 1 and becomes 0 only when the returned card's area list
            // contains this channel's workstation area id. A null card keeps 1; an exception, such
            // as from a null workstation or area, is logged and also gives 1.
            attrInfo.NTempCarEnterFlag = 1;
            if (carIssue != null)
            {
                try
                {
                    attrInfo.NTempCarEnterFlag = carIssue.park_device_areaList.Any(d => d.id == channelInfo.park_workStation.parkDeviceArea.id) ? 0 : 1;
                }
                catch (Exception ex)
                {
                    WriteException.Write(ex);
                    attrInfo.NTempCarEnterFlag = 1;
                }
            }
            // A DeviceChargeOffine of 0 gives NOnlineFlag 1, and any other value gives 0.
            attrInfo.NOnlineFlag = (byte)(systemInfo.DeviceChargeOffine == 0 ? 1 : 0);
            attrInfo.SPropertyLogo = systemInfo.CompanyName;
            // byte.Parse and uint.Parse throw on text that is not numeric or is out of range, and
            // nothing here catches that. The refresh interval must be 0–255.
            attrInfo.NDisplayRefreshInterval = byte.Parse(EnvironmentInfo.NDisplayRefreshInterval);
            attrInfo.NSyncTimeFromMaster = uint.Parse(EnvironmentInfo.NSyncTimeFromMaster);
            if (systemInfo.UnMarchChargeFlag)
                attrInfo.NMinChargeFlag = 1;
            attrInfo.NOneChannelWaitTime = (uint)EnvironmentInfo.OneChannelWaitTime;
            attrInfo.NNormalModeWaitTime = (uint)EnvironmentInfo.NormalModelWaitTime;
            // Without a workstation, NOneChannelMode keeps its default and NZeroQuickOut is false.
            // With one, NZeroQuickOut is true only when tempcar_quickout_flag is 1.
            if (channelInfo.park_workStation != null)
                attrInfo.NOneChannelMode = (byte)channelInfo.park_workStation.onechannel_flag;
            attrInfo.NZeroQuickOut = channelInfo.park_workStation != null && channelInfo.park_workStation.tempcar_quickout_flag == 1;
            return attrInfo;
        }
        #endregion --获取设备属性的方法--
    }
}
