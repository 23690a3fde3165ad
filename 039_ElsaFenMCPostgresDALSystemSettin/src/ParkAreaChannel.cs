/*
 * Binds park_parking_area_channel to BaseDAL and IParkAreaChannel, adding no members of its own.
 */
using Framework.DBAccess;





using ElsaFen.Common.Entities;

using ElsaFen.MC.IDAL;



namespace ElsaFen.MC.PostgresDAL.SystemSetting

{
    public class ParkAreaChannel:BaseDAL<park_parking_area_channel>,IParkAreaChannel

    {

    }

}
