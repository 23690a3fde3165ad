/*
 * Shop data access over park_shop, with an add and a delete by string ID.
 */
using Framework.IDALBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IDAL
{
    public interface IDiscountShop : IDALBasicBase<park_shop>
    {
        bool DeleteShop(string id);
        bool AddShop(park_shop park_shop);
    }
}
