/*
 * Data-access class for park_car_number entities; it adds nothing beyond BaseDAL.
 */
using ElsaFen.MC.IDAL;
using Framework.DBAccess;

namespace ElsaFen.MC.MSSQLDAL.HR
{
    public class ParkCarNumber:BaseDAL<Common.Entities.park_car_number>,IParkCarNumber
    {
        
    }
}
