/*
 * Data-access contract for park_car_type entities, inheriting IDALBasicBase with no added members.
 */
using Framework.IDALBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IDAL
{
    public interface ICardType : IDALBasicBase<park_car_type>
    {
    }
}
