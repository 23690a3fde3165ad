/*
 * Binds the park_car_type entity to BaseDAL and ICardType, adding no members of its own.
 */
using Framework.DBAccess;
using Framework.ModelBase;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.PostgresDAL.SystemSetting
{
    public class CardType : BaseDAL<park_car_type>, ICardType
    {
    }
}
