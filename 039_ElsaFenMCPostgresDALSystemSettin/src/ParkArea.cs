/*
 * Binds park_parking_area to BaseDAL and IParkArea, adding no members of its own.
 */
using Framework.DBAccess;





using ElsaFen.Common.Entities;

using ElsaFen.MC.IDAL;



namespace ElsaFen.MC.PostgresDAL.SystemSetting

{
    public class ParkArea:BaseDAL<park_parking_area>,IParkArea

    {

    }

}
