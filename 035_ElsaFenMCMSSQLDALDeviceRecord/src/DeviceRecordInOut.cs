using ElsaFen.MC.IDAL;
using System.Data.SqlClient;
using ElsaFen.Common.Entities;
using Framework.DBAccess;
using Framework.IDALBase;

namespace ElsaFen.MC.MSSQLDAL.DeviceRecord
{
    /// <summary>
    /// 进出会记录日志
    /// </summary>
    public class DeviceRecordInOut : BaseDAL<ElsaFen.Common.Entities.DeviceRecordInOut>, IDeviceRecordInOut
    {

    }
}
