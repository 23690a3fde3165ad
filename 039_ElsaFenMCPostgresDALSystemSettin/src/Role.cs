using ElsaFen.MC.IDAL;



using Framework.DBAccess;

using ElsaFen.Common.Entities;





namespace ElsaFen.MC.PostgresDAL.SystemSetting

{
    /// <summary>
    /// Role data access; all operations come from BaseDAL for Role.
    /// </summary>
    public class Role :BaseDAL<ElsaFen.Common.Entities.Role>,IRole

    {

    }

}
