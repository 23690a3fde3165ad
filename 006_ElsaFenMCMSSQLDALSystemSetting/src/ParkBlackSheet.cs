/*
 * Takes its data access for the Common.Entities.ParkBlackSheet entity from BaseDAL and adds no
 * members of its own.
 */
using System.Data.SqlClient;
using Framework.DBAccess;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.MSSQLDAL.SystemSetting
{
    public class ParkBlackSheet : BaseDAL<Common.Entities.ParkBlackSheet>, IParkBlackSheet
    {
    }
}
