/*
 * Declares a data-access class for ParkUserWorkRecord through BaseDAL, adding no members.
 */
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
using Framework.DBAccess;
using System.Data.SqlClient;

namespace ElsaFen.MC.MSSQLDAL.ChargingStandard
{
    public class UserWorkRecord : BaseDAL<ParkUserWorkRecord>, IUserWorkRecord
    {

    }
}
