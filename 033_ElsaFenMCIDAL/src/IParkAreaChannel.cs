/*
 * Data-access contract for park_parking_area_channel entities, inheriting IDALBasicBase with no
 * added members.
 */
using Framework.IDALBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IDAL
{
    public interface IParkAreaChannel : IDALBasicBase<park_parking_area_channel>
    {
    }
}
