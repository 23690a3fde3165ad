using ElsaFen.Common.Entities;
using Framework.DBAccess;
using Framework.ORM.MsSql;
using Framework.CommonPool;
using Framework.Log;

namespace ElsaFen.MC.MSSQLDAL.DeviceMonitor
{
    /// <summary>  
    /// 数据库访问类:DownLoad
    /// </summary>
    public class DownLoad : BaseDAL<ElsaFen.Common.Entities.DownLoad>
    {
        /// <summary>
        /// Parameterless constructor; all database operations come from BaseDAL for the DownLoad
        /// entity.
        /// </summary>
        public DownLoad()
        { }
    }
}
