/*
 * Data-access class for park_parking_meter rows, inheriting all behaviour from BaseDAL unchanged.
 */
using Framework.DBAccess;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.PostgresDAL.DeviceRecord
{
    public class RecordMeter : BaseDAL<ElsaFen.Common.Entities.park_parking_meter>, IRecordMeter
    {
    }
}
