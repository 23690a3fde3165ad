/*
 * Data-access contract for park_channel entities, inheriting IDALBasicBase with no added members.
 */
using Framework.IDALBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IDAL
{
    public interface IParkChannel : IDALBasicBase<park_channel>
    {
    }
}
