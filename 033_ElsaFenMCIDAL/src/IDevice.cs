/*
 * Data-access contract for park_device entities, inheriting IDALBasicBase with no added members.
 */
using Framework.IDALBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IDAL
{
    public interface IDevice : IDALBasicBase<park_device>
    {
    }
}
