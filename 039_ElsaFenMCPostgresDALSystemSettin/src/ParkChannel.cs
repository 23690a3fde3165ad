/*
 * Binds park_channel to BaseDAL and IParkChannel, adding no members of its own.
 */
using Framework.DBAccess;





using ElsaFen.Common.Entities;

using ElsaFen.MC.IDAL;



namespace ElsaFen.MC.PostgresDAL.SystemSetting

{
    public class ParkChannel:BaseDAL<park_channel>,IParkChannel

    {

    }

}
