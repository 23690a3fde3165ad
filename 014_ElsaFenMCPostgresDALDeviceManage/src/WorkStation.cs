/*
 * Exposes BaseDAL behaviour for park_workStation through IDAL.IWorkStation, adding no logic of its
 * own.
 */
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.PostgresDAL.DeviceManage
{
    public class WorkStation : global::Framework.DBAccess.BaseDAL<park_workStation>, IDAL.IWorkStation
    {
        public WorkStation()
        {
        }
    }
}
