/*
 * Takes all data access for the BC entity from the generic base class, unchanged.
 */
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;
using Framework.DBAccess;

namespace ElsaFen.MC.PostgresDAL.ChargingStandard
{
    public class BC : Framework.DBAccess.BaseDAL<ElsaFen.Common.Entities.BC>, ElsaFen.MC.IDAL.IBC
    {
    }

}
