/*
 * Binds the generic base data access class to the DownLoad entity and implements IDownLoad, adding
 * no members.
 */
using ElsaFen.Common.Entities;
using Framework.DBAccess;

namespace ElsaFen.MC.MSSQLDAL.DeviceMonitor
{
    /// <summary>  
    /// 数据库访问类:DownLoad
    /// </summary>
    public class DownLoad : BaseDAL<ElsaFen.Common.Entities.DownLoad>, IDAL.IDownLoad
    {
        /// <summary>
        /// Only the base class's parameterless constructor runs here.
        /// </summary>
        public DownLoad()
        { }
    }
}
