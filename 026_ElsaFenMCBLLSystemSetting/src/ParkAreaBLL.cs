/*
 * Lists, looks up, saves and deletes parking area records. Update is an upsert keyed on info.id,
 * inserting through the private Add when no stored record is found. Delete first runs two checks
 * against tables keyed by parking_area_id and deletes only when neither check returns a count
 * above 0.
 */
using System.Collections.Generic;
using Framework.Global.Enviroment;
using ElsaFen.MC.IDAL;
using Framework.Utility;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.BLL.SystemSetting
{
    public class ParkAreaBLL
    {
        private IParkArea Dal = FactoryTC.CreateParkArea();
        public List<park_parking_area> Get()
        {
            return new List<park_parking_area>(Dal.FindAll());
        }
        /// <summary>
        /// 增加停车场
        /// </summary>
        /// <param name="Info">停车场记录</param>
        /// <returns>操作返回代码</returns>
        ErrorCode Add(park_parking_area Info)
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
        public bool Delete(park_parking_area info)
        {
            // Any count above 0 from CreateSQLQuery stops the delete with false. The second check
            // below does the same for the area-channel link table.
            string sql = "select 1 from park_entrance_area where parking_area_id=" + info.id;
            int s = Dal.CreateSQLQuery(sql, null);
            if (s > 0) return false;


            sql = "select 1 from park_parking_area_channel where parking_area_id=" + info.id;
            s = Dal.CreateSQLQuery(sql, null);
            if (s > 0) return false;

            // Delete has no try/catch, unlike Update, so exceptions from the checks or the delete
            // reach the caller.
            bool result = Dal.Delete(info);

            return result;

        }
        public park_parking_area GetByID(int ID)
        {
            var queryInfo = Dal.GetEntity(ID);


            return queryInfo;
        }
        /// <summary>
        /// 修改停车场
        /// </summary>
        /// <param name="info">停车场记录</param>
        /// <returns>操作返回代码</returns>
        public Framework.Global.Enviroment.ErrorCode Update(park_parking_area info)
        {
            try
            {
                var updateInfo = this.GetByID(info.id);
                // A null result or an id of 0 means the area is not stored, so it is added
                // instead.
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
