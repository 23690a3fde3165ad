/*
 * Binds the park_device entity to BaseDAL and IDevice, adding no members of its own.
 */
using Framework.ModelBase;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;

using Framework.DBAccess;

namespace ElsaFen.MC.PostgresDAL.SystemSetting
{
    public class Device:BaseDAL<park_device>,IDevice
    {
    }

}
