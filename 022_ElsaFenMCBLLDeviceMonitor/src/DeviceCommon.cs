/*
 * Sends operator commands to a single parking device and returns the device's reply. Each public
 * method follows the same path: get an IRecognise handler for the park_device from FactoryTC,
 * write an operation log entry with the device IP and the logged-in operator, wrap a command type
 * and its arguments in a CRequest, and return the CResponse from the handler's Execute. If the
 * factory gives no handler, no log entry is written and a newly constructed CResponse is returned.
 * Every method except GetRecordEx calls FactoryTC.ClearIrecognise in finally. That call runs after
 * success, after an exception, and when no handler was made.
 */
using System;
using System.Collections.Generic;
using FactoryTC = ElsaFen.TC.IBIZ.FactoryTC;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;
using ElsaFen.Common.Model;
using System.Threading;
using ElsaFen.MC.BLL.SystemSetting;
namespace ElsaFen.MC.BLL.DeviceMonitor
{
    /// <summary>
    /// Holds no per-call state. Its methods rely only on the static FactoryTC, EventLogBLL and
    /// LoginManagement, so any method can be called alone and in any order.
    /// </summary>
    public class DeviceCommon : ElsaFen.MC.IBIZ.IDeviceCommon, Framework.IBIZBase.IBizBase
    {
        private string stringGet = "获取";
        private string stringSet = "设置";

        /// <summary>
        /// 获取白名单
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        public CResponse GetCard(park_device DeviceInfo, int type)
        {
            // Stays the return value when no handler is available. Callers then get a default
            // response and not an exception.
            CResponse oResult = new CResponse();
            try
            {
                // The handler is chosen from DeviceInfo, so the same method works for each device
                // kind the factory supports.
                ElsaFen.MC.IBIZ.IRecognise ir = FactoryTC.CreateIRecognise(DeviceInfo);
                // A null handler skips both the log entry and the command. The result is still
                // returned and the finally block still runs.
                if (ir != null)
                {
                    // The log source is the runtime type name of DeviceInfo. The operator name is
                    // read from LoginManagement at call time, so the entry shows whoever is logged
                    // in when the command is sent.
                    EventLogBLL.CreateLog(DeviceInfo.GetType().ToString(), "操作设备", string.Format("获取白名单 (IP:{0}) 操作员:{1}", DeviceInfo.ip_address, LoginManagement.CurrentLoginUserName));
                    // Blocks the calling thread for three seconds after logging and before the
                    // command is sent. A call therefore takes at least that long whenever a
                    // handler exists.
                    Thread.Sleep(3000);
                    // The int type is passed through unchanged as an extra request argument. This
                    // method does not read it.
                    oResult = ir.Execute(new CRequest(enumCommandType.CMD_GETWHILTELIST, DeviceInfo, type));
                }
                return oResult;
            }
            catch (Exception ex)
            {
                // Only the message survives. Callers catch a plain Exception, and the original
                // exception type and stack trace are dropped.
                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs on every exit path. This includes the return above and the rethrow in the
                // catch block.
                FactoryTC.ClearIrecognise();
            }
        }

        /// <summary>
        /// 获取记录数
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        public CResponse GetRecordCount(park_device DeviceInfo, bool tbType)
        {
            CResponse oResult = new CResponse();
            try
            {
                // Same pattern as GetCard but with no delay before Execute.
                ElsaFen.MC.IBIZ.IRecognise ir = FactoryTC.CreateIRecognise(DeviceInfo);
                if (ir != null)
                {
                    EventLogBLL.CreateLog(DeviceInfo.GetType().ToString(), "操作设备", string.Format("获取设备记录数 (IP:{0}) 操作员:{1}", DeviceInfo.ip_address, LoginManagement.CurrentLoginUserName));
                    // tbType is forwarded as a bool request argument and is not checked here.
                    oResult = ir.Execute(new CRequest(enumCommandType.CMD_GETRECORDCOUNT, DeviceInfo, tbType));
                }
                return oResult;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FactoryTC.ClearIrecognise();
            }
        }

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        public CResponse GetRecord(park_device DeviceInfo, bool tbType, int indexData, int GetCount)
        {
            CResponse oResult = new CResponse();
            try
            {
                // A fresh handler is made on each call. Paging through records with repeated calls
                // therefore goes back to the factory each time.
                ElsaFen.MC.IBIZ.IRecognise ir = FactoryTC.CreateIRecognise(DeviceInfo);
                if (ir != null)
                {
                    EventLogBLL.CreateLog(DeviceInfo.GetType().ToString(), "操作设备", string.Format("获取记录 (IP:{0}) 操作员:{1}", DeviceInfo.ip_address, LoginManagement.CurrentLoginUserName));
                    // indexData and GetCount are forwarded with no bounds check. A zero or
                    // negative count reaches the device as given. Cameras that look their records
                    // up by time (Vz) read the start time after them: today's records.
                    oResult = ir.Execute(new CRequest(enumCommandType.CMD_GETRECORD, DeviceInfo, tbType, indexData, GetCount, DateTime.Today));
                }
                return oResult;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FactoryTC.ClearIrecognise();
            }
        }
        /// <summary>
        /// 获取记录Ex
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        public CResponse GetRecordEx(park_device DeviceInfo, bool tbType, int indexData, int GetCount)
        {
            CResponse oResult = new CResponse();
            try
            {
                // Sends the same request as GetRecord, with today's date as the start time, and
                // writes the same log text.
                ElsaFen.MC.IBIZ.IRecognise ir = FactoryTC.CreateIRecognise(DeviceInfo);
                if (ir != null)
                {
                    EventLogBLL.CreateLog(DeviceInfo.GetType().ToString(), "操作设备", string.Format("获取记录 (IP:{0}) 操作员:{1}", DeviceInfo.ip_address, LoginManagement.CurrentLoginUserName));
                    // Unlike the other methods, this one leaves its finally block empty, so
                    // FactoryTC.ClearIrecognise is not called after this request.
                    oResult = ir.Execute(new CRequest(enumCommandType.CMD_GETRECORD, DeviceInfo, tbType, indexData, GetCount, DateTime.Today));
                }
                return oResult;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
            }
        }
        /// <summary>
        /// 获取版本
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        public CResponse GetVer(park_device DeviceInfo)
        {
            CResponse oResult = new CResponse();
            try
            {
                // Reads the device version. Like GetCard and GetDeviceAttribute, it waits three
                // seconds before sending.
                ElsaFen.MC.IBIZ.IRecognise ir = FactoryTC.CreateIRecognise(DeviceInfo);
                if (ir != null)
                {
                    EventLogBLL.CreateLog(DeviceInfo.GetType().ToString(), "操作设备", string.Format("获取版本 (IP:{0}) 操作员:{1}", DeviceInfo.ip_address, LoginManagement.CurrentLoginUserName));
                    // Same fixed three-second block as in GetCard. The total call time is three
                    // seconds plus the device round trip.
                    Thread.Sleep(3000);
                    oResult = ir.Execute(new CRequest(enumCommandType.CMD_GETVER, DeviceInfo));
                }
                return oResult;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FactoryTC.ClearIrecognise();
            }
        }


        /// <summary>
        /// 加载白名单
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <param name="CardInfo">白名单信息集合</param>
        public CResponse AddCard(park_device DeviceInfo, List<AddCardModel> CardInfo)
        {
            CResponse oResult = new CResponse();
            try
            {
                // CardInfo goes straight into the request. An empty or null list is not rejected
                // here, so what happens to it depends on the handler.
                ElsaFen.MC.IBIZ.IRecognise ir = FactoryTC.CreateIRecognise(DeviceInfo);
                if (ir != null)
                {
                    EventLogBLL.CreateLog(DeviceInfo.GetType().ToString(), "操作设备", string.Format("加载白名单 (IP:{0}) 操作员:{1}", DeviceInfo.ip_address, LoginManagement.CurrentLoginUserName));

                    // The whole list goes in one request, whatever its size. Any splitting into
                    // batches is left to the handler.
                    oResult = ir.Execute(new CRequest(enumCommandType.CMD_ADD_CARD, DeviceInfo, CardInfo));
                }
                return oResult;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FactoryTC.ClearIrecognise();
            }
        }

        /// <summary>
        /// 设置车队模式
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <param name="type">1.清空白名单 2.车队开 3.车队关</param>
        public CResponse Motorcade(park_device DeviceInfo, int type)
        {
            CResponse oResult = new CResponse();
            try
            {
                // type follows the doc values 1, 2 and 3 but is not range-checked. For example,
                // passing 5 still sends a CMD_RemoteCtrlBarrier request with 5 as its argument.
                ElsaFen.MC.IBIZ.IRecognise ir = FactoryTC.CreateIRecognise(DeviceInfo);
                if (ir != null)
                {
                    EventLogBLL.CreateLog(DeviceInfo.GetType().ToString(), "操作设备", string.Format("设置车队模式 (IP:{0}) 操作员:{1}", DeviceInfo.ip_address, LoginManagement.CurrentLoginUserName));
                    // The command is CMD_RemoteCtrlBarrier, while ClearCard sends
                    // CMD_SET_CONTROLMETHODEX with the same kind of int argument.
                    oResult = ir.Execute(new CRequest(enumCommandType.CMD_RemoteCtrlBarrier, DeviceInfo, type));
                }
                return oResult;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FactoryTC.ClearIrecognise();
            }
        }
        /// <summary>
        /// 清空白名单
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <param name="type">1.清空白名单 2.车队开 3.车队关</param>
        public CResponse ClearCard(park_device DeviceInfo, int type)
        {
            CResponse oResult = new CResponse();
            try
            {
                // Has the same shape as Motorcade. Only the log text and the command type differ.
                ElsaFen.MC.IBIZ.IRecognise ir = FactoryTC.CreateIRecognise(DeviceInfo);
                if (ir != null)
                {
                    EventLogBLL.CreateLog(DeviceInfo.GetType().ToString(), "操作设备", string.Format("清空白名单 (IP:{0}) 操作员:{1}", DeviceInfo.ip_address, LoginManagement.CurrentLoginUserName));
                    // type is forwarded without checking. Which of the documented values this
                    // command acts on is decided by the handler.
                    oResult = ir.Execute(new CRequest(enumCommandType.CMD_SET_CONTROLMETHODEX, DeviceInfo, type));
                }
                return oResult;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FactoryTC.ClearIrecognise();
            }
        }

        /// <summary>
        /// 设置设备属性
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <param name="info">设备信息</param>
        public CResponse SetDeviceAttribute(park_device DeviceInfo, DeviceAttributesInfo info)
        {
            CResponse oResult = new CResponse();
            try
            {
                // info carries the attributes to write. The log text calls this loading device
                // parameters.
                ElsaFen.MC.IBIZ.IRecognise ir = FactoryTC.CreateIRecognise(DeviceInfo);
                if (ir != null)
                {
                    EventLogBLL.CreateLog(DeviceInfo.GetType().ToString(), "操作设备", string.Format("加载设备参数 (IP:{0}) 操作员:{1}", DeviceInfo.ip_address, LoginManagement.CurrentLoginUserName));
                    // The attribute object is passed by reference to the request. It is not copied
                    // or validated here.
                    oResult = ir.Execute(new CRequest(enumCommandType.CMD_SET_DEVICE_INFO, DeviceInfo, info));
                }
                return oResult;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FactoryTC.ClearIrecognise();
            }
        }

        /// <summary>
        /// 获取设备属性
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        public CResponse GetDeviceAttribute(park_device DeviceInfo)
        {
            CResponse oResult = new CResponse();
            try
            {
                // Reads attributes from the device. The result comes back in the returned
                // CResponse, because this method has no out parameter.
                ElsaFen.MC.IBIZ.IRecognise ir = FactoryTC.CreateIRecognise(DeviceInfo);
                if (ir != null)
                {
                    EventLogBLL.CreateLog(DeviceInfo.GetType().ToString(), "操作设备", string.Format("获取设备参数 (IP:{0}) 操作员:{1}", DeviceInfo.ip_address, LoginManagement.CurrentLoginUserName));
                    // The third method to wait three seconds before sending, together with GetCard
                    // and GetVer.
                    Thread.Sleep(3000);
                    oResult = ir.Execute(new CRequest(enumCommandType.CMD_GET_DEVICE_ATTRIBUTE, DeviceInfo));
                }
                return oResult;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FactoryTC.ClearIrecognise();
            }
        }

        /// <summary>
        /// 设置收费标准
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <param name="info">收费标准</param>
        public CResponse SetChargingStandard(park_device DeviceInfo, ParkTempChargingStandard info)
        {
            CResponse oResult = new CResponse();
            try
            {
                // Writes the parking charge rules in info to the device.
                ElsaFen.MC.IBIZ.IRecognise ir = FactoryTC.CreateIRecognise(DeviceInfo);
                if (ir != null)
                {
                    EventLogBLL.CreateLog(DeviceInfo.GetType().ToString(), "操作设备", string.Format("设置收费标准 (IP:{0}) 操作员:{1}", DeviceInfo.ip_address, LoginManagement.CurrentLoginUserName));
                    // The charging standard goes out under the CMD_SET_BARIERFETURES command type.
                    // GetChargingStandard reads it back with CMD_GET_BARIERFETURES.
                    oResult = ir.Execute(new CRequest(enumCommandType.CMD_SET_BARIERFETURES, DeviceInfo, info));
                }
                return oResult;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FactoryTC.ClearIrecognise();
            }
        }

        /// <summary>
        /// 获取收费标准
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        public CResponse GetChargingStandard(park_device DeviceInfo)
        {
            CResponse oResult = new CResponse();
            try
            {
                // Takes no argument besides the device. The charging data is returned inside the
                // CResponse.
                ElsaFen.MC.IBIZ.IRecognise ir = FactoryTC.CreateIRecognise(DeviceInfo);
                if (ir != null)
                {
                    EventLogBLL.CreateLog(DeviceInfo.GetType().ToString(), "操作设备", string.Format("获取收费标准 (IP:{0}) 操作员:{1}", DeviceInfo.ip_address, LoginManagement.CurrentLoginUserName));
                    oResult = ir.Execute(new CRequest(enumCommandType.CMD_GET_BARIERFETURES, DeviceInfo));
                }
                return oResult;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FactoryTC.ClearIrecognise();
            }
        }

        /// <summary>
        /// 读取时间
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        ///  <param name="DateTimeWeek">时间星期</param>
        public CResponse GetTime(park_device DeviceInfo, out string DateTimeWeek)
        {
            CResponse oResult = new CResponse();
            // Set before the try block so the out parameter has a value on every path, including
            // no handler and a failed command.
            DateTimeWeek = "";
            try
            {
                // Reads the device clock. The text is parsed out of the response below.
                ElsaFen.MC.IBIZ.IRecognise ir = FactoryTC.CreateIRecognise(DeviceInfo);
                if (ir != null)
                {
                    EventLogBLL.CreateLog(DeviceInfo.GetType().ToString(), "操作设备", string.Format("读取时间 (IP:{0}) 操作员:{1}", DeviceInfo.ip_address, LoginManagement.CurrentLoginUserName));
                    oResult = ir.Execute(new CRequest(enumCommandType.CMD_GETTIME, DeviceInfo));
                }
                // The out value is filled only on SUCCESS. Any other result leaves DateTimeWeek as
                // an empty string and still returns the response.
                if (oResult.Result == enumResultType.SUCCESS)
                {
                    // Expects Params to be an object array whose first element is the
                    // date-and-week text. A different shape or an empty array throws, and that
                    // error reaches the caller rethrown by the catch block with only its message
                    // kept.
                    DateTimeWeek = ((object[])oResult.Params)[0].ToString();
                }
                return oResult;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FactoryTC.ClearIrecognise();
            }
        }

        /// <summary>
        /// 同步时间
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <param name="DateTimeWeek">同步时间</param>
        public CResponse SetTime(park_device DeviceInfo, DateTime DateTimeWeek)
        {
            CResponse oResult = new CResponse();
            try
            {
                // Sends the given DateTime as the new device time. The value is not compared
                // against the local clock.
                ElsaFen.MC.IBIZ.IRecognise ir = FactoryTC.CreateIRecognise(DeviceInfo);
                if (ir != null)
                {
                    EventLogBLL.CreateLog(DeviceInfo.GetType().ToString(), "操作设备", string.Format("同步时间 (IP:{0}) 操作员:{1}", DeviceInfo.ip_address, LoginManagement.CurrentLoginUserName));
                    // The caller decides the time. For example, passing DateTime.Now syncs the
                    // device to this machine's clock.
                    oResult = ir.Execute(new CRequest(enumCommandType.CMD_SETTIME, DeviceInfo, DateTimeWeek));
                }
                return oResult;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FactoryTC.ClearIrecognise();
            }
        }


        /// <summary>
        /// 数据初始化
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        /// <param name="resetType">初始化类型1初始化记录2历史记录</param>
        public CResponse Init(park_device DeviceInfo, int resetType)
        {
            CResponse oResult = new CResponse();
            try
            {
                // resetType follows the doc values, 1 for record initialisation and 2 for history,
                // but any int is forwarded.
                ElsaFen.MC.IBIZ.IRecognise ir = FactoryTC.CreateIRecognise(DeviceInfo);
                if (ir != null)
                {
                    // resetType is written into the log text. For example, resetType 2 logs
                    // "初始化:2", so the audit entry shows which kind of reset was asked for.
                    EventLogBLL.CreateLog(DeviceInfo.GetType().ToString(), "操作设备", string.Format("初始化设备 (IP:{0},初始化:{1}) 操作员:{2}", DeviceInfo.ip_address, resetType, LoginManagement.CurrentLoginUserName));
                    // The same int goes into the CMD_RESETDATA request, and the handler decides
                    // what each value clears.
                    oResult = ir.Execute(new CRequest(enumCommandType.CMD_RESETDATA, DeviceInfo, resetType));
                }
                return oResult;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FactoryTC.ClearIrecognise();
            }
        }
    }
}
