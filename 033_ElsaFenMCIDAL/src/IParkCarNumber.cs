/*
 * Data-access contract for park_car_number entities, inheriting IDALBasicBase with no added
 * members.
 */
using Framework.IDALBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IDAL
{
    public interface IParkCarNumber : IDALBasicBase<park_car_number>
    {
    }
}
