/*
 * Lists, looks up, deletes and saves device records through one data-access object.
 * UpdateWorkStation is an upsert for devices: it looks up the stored record by info.id and updates
 * it when one is found with a positive id. Otherwise it inserts the device through the private
 * Add. Results map to ErrorCode.Success or ErrorCode.UnKnow, and exceptions also give UnKnow.
 */
using System.Collections.Generic;
using Framework.Global.Enviroment;
using ElsaFen.MC.IDAL;
using Framework.Utility;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.BLL.SystemSetting
{
    public class DeviceBLL
    {
        private IDevice Dal = FactoryTC.CreateDevice();
        public List<park_device> Get()
        {
            return new List<park_device>(Dal.FindAll());
        }
        public ErrorCode Delete(park_device Info)
        {
            try
            {
                // A false result and an exception both give UnKnow, so the caller cannot tell them
                // apart.
                if (Dal.Delete(Info))
                    return ErrorCode.Success;
                else
                    return ErrorCode.UnKnow;
            }
            catch
            {
                return ErrorCode.UnKnow;
            }
        }
        /// <summary>
        /// 增加设备
        /// </summary>
        /// <param name="Info">设备记录</param>
        /// <returns>操作返回代码</returns>
        ErrorCode Add(park_device Info)
        {
            try
            {
                // Create's return value is only checked against null, and null counts as failure.
                object result = Dal.Create(Info);
                return result != null ? ErrorCode.Success : ErrorCode.UnKnow;
            }
            catch
            {
                return ErrorCode.UnKnow;
            }
        }
        public park_device GetByID(int ID)
        {
            var queryInfo = Dal.GetEntity(ID);


            return queryInfo;
        }

        /// <summary>
        /// 修改设备
        /// </summary>
        /// <param name="info">设备记录</param>
        /// <returns>操作返回代码</returns>
        public Framework.Global.Enviroment.ErrorCode UpdateWorkStation(ElsaFen.Common.Entities.park_device info)
        {
            try
            {
                var updateInfo = this.GetByID(info.id);
                if (updateInfo != null && updateInfo.id > 0)
                {

                    if (Dal.Update(info))
                        return ErrorCode.Success;
                    else
                        return ErrorCode.UnKnow;
                }
                else
                {
                    //记录不存在，新增设备
                    return Add(info);
                }
            }
            catch
            {
                return ErrorCode.UnKnow;
            }
        }
    }
}
