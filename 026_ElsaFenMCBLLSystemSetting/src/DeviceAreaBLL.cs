/*
 * Lists, looks up, saves and deletes device area records through one data-access object. Update is
 * an upsert: it looks up a stored record with info.id and updates it, or otherwise inserts through
 * the private Add. Delete runs a raw SQL delete keyed on the id and reports whether any row was
 * affected. Errors come back as ErrorCode.UnKnow or false.
 */
using System.Collections.Generic;
using Framework.Global.Enviroment;
using ElsaFen.MC.IDAL;
using Framework.Utility;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.BLL.SystemSetting
{
    public class DeviceAreaBLL
    {
        private IDeviceArea Dal = FactoryTC.CreateDeviceArea();
        public List<park_device_area> Get()
        {
            return new List<park_device_area>(Dal.FindAll());
        }
        /// <summary>
        /// 增加设备区域
        /// </summary>
        /// <param name="Info">设备区域记录</param>
        /// <returns>操作返回代码</returns>
        ErrorCode Add(park_device_area Info)
        {
            try
            {
                object result = Dal.Create(Info);
                return result != null ? ErrorCode.Success : ErrorCode.UnKnow;
            }
            catch
            {
                return ErrorCode.UnKnow;
            }
        }
        public bool Delete(park_device_area info)
        {
            try
            {
                // The int id is concatenated into the statement. Success means CreateSQLQuery
                // returned an affected-row count above 0, so an id with no row gives false.
                string sql = "delete from park_entrance_area where id="+info.id;
                int s = Dal.CreateSQLQuery(sql, null);
                return s > 0;

            }
            catch (System.Exception ex)
            {
                WriteException.Write(ex);
                return false;
            }
        }
        public park_device_area GetByID(int ID)
        {
            var queryInfo = Dal.GetEntity(ID);




            return queryInfo;
        }
        /// <summary>
        /// 修改设备区域
        /// </summary>
        /// <param name="info">设备区域记录</param>
        /// <returns>操作返回代码</returns>
        public Framework.Global.Enviroment.ErrorCode Update(park_device_area info)
        {
            try
            {
                var updateInfo = this.GetByID(info.id);
                // Anything other than a stored record with a positive id falls through to an
                // insert.
                if (updateInfo != null && updateInfo.id > 0)
                {

                    if (Dal.Update(info))
                        return ErrorCode.Success;
                    else
                        return ErrorCode.UnKnow;
                }
                else
                {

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
