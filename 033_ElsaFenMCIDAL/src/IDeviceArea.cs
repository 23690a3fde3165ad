/*
 * Data-access contract for park_device_area entities, inheriting IDALBasicBase with no added
 * members.
 */
using Framework.IDALBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IDAL
{
    public interface IDeviceArea : IDALBasicBase<park_device_area>
    {
    }
}
