using ElsaFen.Common.Entities;
using Framework.DBAccess;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.MSSQLDAL.DeviceRecord
{
    /// <summary>
    /// 缴费日志
    /// </summary>
    public class RecordMeter : BaseDAL<park_parking_meter>, IRecordMeter
    {

    }
}
