/*
 * Declares a data-access class for ParkUserWork through BaseDAL, adding no members.
 */
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
using Framework.DBAccess;
using System.Data.SqlClient;

namespace ElsaFen.MC.MSSQLDAL.ChargingStandard
{
    public class UserWork : BaseDAL<ParkUserWork>, IUserWork
    {
  
    }
}
