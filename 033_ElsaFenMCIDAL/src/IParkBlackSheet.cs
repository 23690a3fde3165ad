/*
 * Data-access contract for ParkBlackSheet entities, inheriting IDALBasicBase with no added
 * members.
 */
using Framework.IDALBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IDAL
{
    public interface IParkBlackSheet : IDALBasicBase<ParkBlackSheet>
    {
    }
}
