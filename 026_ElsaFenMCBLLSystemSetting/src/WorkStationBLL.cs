/*
 * Manages workstations and their channels. Get loads all workstations with their channel
 * collections fetched in the same query. Delete and UpdateWorkStation clear dependent rows with
 * raw SQL before touching the workstation: first device references to a channel, then area-channel
 * links, then the channels. These statements run one at a time through CreateSQLQuery. An
 * exception partway leaves the earlier statements applied and returns false or UnKnow.
 */
using System.Collections.Generic;
using Framework.Global.Enviroment;
using ElsaFen.MC.IDAL;
using Framework.Utility;
using ElsaFen.Common.Entities;
using System.Linq;

namespace ElsaFen.MC.BLL.SystemSetting
{
    public class WorkStationBLL
    {
        private IWorkStation workStationDal = ElsaFen.MC.IDAL.FactoryTC.CreateWorkStation();
        public List<park_workStation> Get()
        {
            // The join fetch returns a workstation once per channel, and distinct collapses those
            // rows back to one entity each.
            string selectSQL = " select  distinct a from park_workStation as a left join fetch a.list_park_channel as b";
            var queryInfos = workStationDal.GetEntities(selectSQL, null);


            return queryInfos.ToList();
        }
        /// <summary>
			/// 增加工作站
			/// </summary>
			/// <param name="Info">工作站记录</param>
			/// <returns>操作返回代码</returns>
        ErrorCode AddWorkStation(park_workStation Info)
        {
            try
            {
                object result = workStationDal.Create(Info);
                return result != null ? ErrorCode.Success : ErrorCode.UnKnow;
            }
            catch
            {
                return ErrorCode.UnKnow;
            }


        }
        public park_workStation GetByID(int ID)
        {
            var work = workStationDal.GetEntity(ID);
            return work;
        }
        public bool Delete(park_workStation info)
        {
            try
            {

                // For each channel, device references and area links are removed before the
                // channel row itself. Its id is then set to 0, so the in-memory channel no longer
                // holds the deleted id.
                foreach (park_channel c in info.list_park_channel)
                {
                    //清空设备里面的工作通道
                    string sql = string.Format("update pard_device set channel_id=null where channel_id={0}", c.id);
                    workStationDal.CreateSQLQuery(sql, null);

                    //删除该通道的车场通道信息
                    sql = string.Format("delete from park_parking_area_channel where channel_id={0}", c.id);
                    workStationDal.CreateSQLQuery(sql, null);

                    //删除通道
                    sql = string.Format("delete from park_channel where id={0}", c.id);
                    workStationDal.CreateSQLQuery(sql, null);

                    c.id = 0;
                }




                // Also removes any channels still linked to this workstation that were not in the
                // passed collection.
                string sql1 = string.Format("delete from park_channel where pavilio_id={0}", info.id);
                workStationDal.CreateSQLQuery(sql1, null);




              

                
                sql1 = string.Format("delete from park_pavilio where id={0}", info.id);
                // Success depends only on this last delete affecting at least one row.
                int result = workStationDal.CreateSQLQuery(sql1, null);

                return result > 0;


            }
            catch (System.Exception ex)
            {
                WriteException.Write(ex);
                return false;
            }




        }
        public ErrorCode UpdateWorkStation(park_workStation info)
        {
            try
            {
                bool result = false;
                if (info.id > 0)//Id不为0，修改工作站
                {

                    // Builds the id list for the NOT IN clauses. It always starts with 0, so the
                    // list is never empty; for example, channels 3 and 7 give "0,3,7".
                    string channelid = "0";
                    string sql = "";
                    if (info.list_park_channel != null)
                    {
                        foreach (park_channel pc in info.list_park_channel)
                        {
                            channelid = channelid + "," + pc.id;
                        }
                    }
                    // Clears device references for every channel of the workstation, including the
                    // channels being kept.
                    sql = string.Format("update pard_device set channel_id=null where channel_id in (select id from park_channel where pavilio_id ={0})", info.id);
                    workStationDal.CreateSQLQuery(sql, null);
                    // Only links of channels missing from the new list are deleted, so kept
                    // channels keep their area links.
                    sql = string.Format("delete from park_parking_area_channel where channel_id in (select id from park_channel where pavilio_id ={0}) and channel_id not in ({1})", info.id, channelid);
                    workStationDal.CreateSQLQuery(sql, null);

                    // Deletes the dropped channels only after their references have been cleared
                    // above.
                    sql = string.Format("delete from park_channel where id not in({0}) and pavilio_id={1}", channelid, info.id);
                    workStationDal.CreateSQLQuery(sql, null);

                    // Writes the workstation with its channel collection once the cleanup is done.
                    result = workStationDal.Update(info);
                }
                else
                {
                    //Id为0，新增工作站
                    return AddWorkStation(info);
                }


                return result ? ErrorCode.Success : ErrorCode.UnKnow;

            }
            catch
            {
                return ErrorCode.UnKnow;
            }
        }
    }
}
