/*
 * Data-access contract for park_parking_meter entities, inheriting IDALBasicBase with no added
 * members.
 */
using Framework.IDALBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IDAL
{
    public interface IRecordMeter : IDALBasicBase<park_parking_meter>
    {
    }
}
