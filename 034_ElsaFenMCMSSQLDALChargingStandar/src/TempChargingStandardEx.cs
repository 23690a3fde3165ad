/*
 * Declares a data-access class for ParkTempChargingStandardEx; all of its behaviour is inherited
 * from BaseDAL.
 */
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
using Framework.DBAccess;
using System.Data.SqlClient;

namespace ElsaFen.MC.MSSQLDAL.ChargingStandard
{
    public class TempChargingStandardEx: BaseDAL<ParkTempChargingStandardEx>, ITempChargingStandardEx
    {

    }
}
