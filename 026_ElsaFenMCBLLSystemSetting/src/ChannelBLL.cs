/*
 * Lists, looks up and saves parking channels, and lists a workstation's channels through
 * WorkStationBLL. Saving is an upsert: UpdateWorkStation looks for a stored record with the same
 * id and updates it, or otherwise inserts through the private Add. Failed saves and exceptions
 * both return ErrorCode.UnKnow.
 */
using System.Collections.Generic;
using Framework.Global.Enviroment;
using ElsaFen.MC.IDAL;
using Framework.Utility;
using ElsaFen.Common.Entities;
using System.Linq;


namespace ElsaFen.MC.BLL.SystemSetting
{
    public class ChannelBLL
    {
        private IParkChannel Dal = FactoryTC.CreateParkChannel();
        /// <summary>
        /// Used only by GetByWorkStation, to reach a workstation's channel collection.
        /// </summary>
        private WorkStationBLL workstationBLL = new WorkStationBLL();

        public List<park_channel> Get()
        {
            return new List<park_channel>(Dal.FindAll());
        }

        /// <summary>
        /// 增加出入口
        /// </summary>
        /// <param name="Info">出入口记录</param>
        /// <returns>操作返回代码</returns>
        ErrorCode Add(park_channel Info)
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
        public park_channel GetByID(int ID)
        {
            var queryInfo = Dal.GetEntity(ID);


            return queryInfo;
        }
        public List<park_channel> GetByWorkStation(int workstationID)
        {
            // The result of GetByID is used without a null check, so if it returns null for this
            // id, a NullReferenceException is thrown.
            return workstationBLL.GetByID(workstationID).list_park_channel.ToList();
        }

        /// <summary>
        /// 修改出/入口
        /// </summary>
        /// <param name="info">出入口记录</param>
        /// <returns>操作返回代码</returns>
        public Framework.Global.Enviroment.ErrorCode UpdateWorkStation(ElsaFen.Common.Entities.park_channel info)
        {
            try
            {
                var updateInfo = this.GetByID(info.id);
                // A null result or an id of 0 both mean nothing is stored under info.id.
                if (updateInfo != null && updateInfo.id > 0)
                {

                    if (Dal.Update(info))
                        return ErrorCode.Success;
                    else
                        return ErrorCode.UnKnow;
                }
                else
                {
                    //记录不存在，新增出入口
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
