/*
 * Takes its data access for park_parking_area_channel from BaseDAL and adds no members of its own.
 */
using System.Data.SqlClient;
using Framework.DBAccess;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.MSSQLDAL.SystemSetting
{
    public class ParkAreaChannel : BaseDAL<park_parking_area_channel>, IParkAreaChannel
    {

    }
}
