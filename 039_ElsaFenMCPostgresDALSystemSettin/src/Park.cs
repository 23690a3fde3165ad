/*
 * Binds the park entity to BaseDAL and IPark, adding no members of its own.
 */
using Framework.DBAccess;





using ElsaFen.Common.Entities;

using ElsaFen.MC.IDAL;



namespace ElsaFen.MC.PostgresDAL.SystemSetting

{
    public class Park:BaseDAL<ElsaFen.Common.Entities.park>,IPark

    {

    }

}
