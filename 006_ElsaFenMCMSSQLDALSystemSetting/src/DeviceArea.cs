/*
 * Takes its data access for park_device_area from BaseDAL and adds no members of its own.
 */
using System.Data.SqlClient;
using Framework.DBAccess;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.MSSQLDAL.SystemSetting
{
    public class DeviceArea : BaseDAL<park_device_area>, IDeviceArea
    {
    }
}
