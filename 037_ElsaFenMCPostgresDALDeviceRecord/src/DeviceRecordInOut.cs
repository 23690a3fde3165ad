/*
 * Data-access class for the entity DeviceRecordInOut, with all behaviour inherited unchanged from
 * BaseDAL.
 */
using Framework.DBAccess;
 
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
using Npgsql;

namespace ElsaFen.MC.PostgresDAL.DeviceRecord
{
    public class DeviceRecordInOut : BaseDAL<ElsaFen.Common.Entities.DeviceRecordInOut>, IDeviceRecordInOut
    {
    }
}
