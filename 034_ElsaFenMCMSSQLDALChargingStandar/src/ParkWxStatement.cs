/*
 * Declares a data-access class for parkwxstatement through BaseDAL, adding no members of its own.
 */
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
using Framework.DBAccess;
using System.Data.SqlClient;

namespace ElsaFen.MC.MSSQLDAL.ChargingStandard
{
    public class ParkWxStatement : BaseDAL<parkwxstatement>, IParkWxStatement
    {
        
    }
}
