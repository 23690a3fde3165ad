/*
 * Binds park_device_area to BaseDAL and IDeviceArea, adding no members of its own.
 */
using Framework.DBAccess;





using ElsaFen.Common.Entities;

using ElsaFen.MC.IDAL;



namespace ElsaFen.MC.PostgresDAL.SystemSetting

{
    public class DeviceArea:BaseDAL<park_device_area>,IDeviceArea

    {

    }

}
