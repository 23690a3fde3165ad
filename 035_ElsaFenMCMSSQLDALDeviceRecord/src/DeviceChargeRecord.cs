using ElsaFen.MC.IDAL;
using System.Data.SqlClient;
using ElsaFen.Common.Entities;
using Framework.DBAccess;
using Framework.IDALBase;

namespace ElsaFen.MC.MSSQLDAL.DeviceRecord
{
    /// <summary>
    /// 收费记录日志
    /// </summary>
    public class DeviceChargeRecord : BaseDAL<DeviceRecordCharge>, IDeviceChargeRecord
    {

    }
}
