/*
 * Provides DownLoad data access entirely through inherited base-class members.
 */
using Framework.DBAccess;

namespace ElsaFen.MC.PostgresDAL.DeviceMonitor
{
    /// <summary>
    /// Non-abstract with an empty body, so BaseDAL's members must satisfy IDownLoad.
    /// </summary>
    public class DownLoad: BaseDAL<Common.Entities.DownLoad>, IDAL.IDownLoad
    {
    }
}
