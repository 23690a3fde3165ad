/*
 * Manages the link records between parking areas and channels. Get, GetByID and Delete go through
 * the data-access object. Update works directly on an NHibernate session to replace all links of
 * one area inside a single transaction. Update takes the area, not a link record, and reads the
 * new links from its ListParkAreaChannel.
 */
using System.Collections.Generic;
using Framework.Global.Enviroment;
using ElsaFen.MC.IDAL;
using Framework.Utility;
using ElsaFen.Common.Entities;
using Framework.DBAccess;
using NHibernate;

namespace ElsaFen.MC.BLL.SystemSetting
{
    public class ParkAreaChannelBLL
    {
        private IParkAreaChannel Dal = ElsaFen.MC.IDAL.FactoryTC.CreateParkAreaChannel();
        public List<park_parking_area_channel> Get()
        {
            return new List<park_parking_area_channel>(Dal.FindAll());
        }
        /// <summary>
        /// 增加停车场与出入口中间关系表信息
        /// </summary>
        /// <param name="Info">车场出入口记录</param>
        /// <returns>操作返回代码</returns>
        ErrorCode Add(park_parking_area_channel Info)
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
        public bool Delete(park_parking_area_channel info)
        {

            // There is no existence check or exception handling here; the data-access result is
            // returned as it is.
            bool result = Dal.Delete(info);
 
            return result;
             
        }
        public park_parking_area_channel GetByID(int ID)
        {
            var queryInfo = Dal.GetEntity(ID);


            return queryInfo;
        }
        /// <summary>
        /// 修改停车场与出入口中间关系表
        /// </summary>
        /// <param name="info">停车场记录</param>
        /// <returns>操作返回代码</returns>
        public Framework.Global.Enviroment.ErrorCode Update(park_parking_area info)
        {
            try
            {
                // Replaces the whole channel list of the area in one transaction: its links are
                // deleted and the ones carried on info inserted; a failure rolls both back.
                string sql = "delete from park_parking_area_channel where  parking_area_id=" + info.id;
                // Any exception before Commit is caught below and returned as UnKnow.
                using (ISession session = SessionManager.GetSession())
                using (ITransaction tx = session.BeginTransaction())
                {
                    session.CreateSQLQuery(sql).ExecuteUpdate();
                    // Each link is saved as given, so its area reference must already be set by
                    // the caller. A null ListParkAreaChannel throws here, before Commit.
                    foreach (park_parking_area_channel p in info.ListParkAreaChannel)
                    {
                        session.Save(p);
                    }
                    tx.Commit();
                }
                return Framework.Global.Enviroment.ErrorCode.Success;

            }
            catch
            {
                return ErrorCode.UnKnow;
            }
        }
    }
}
