/*
 * Maintains shop rows and their discount links with raw parameterised SQL on top of the inherited
 * BaseDAL members for park_shop. DeleteShop removes a shop's dependent rows before the shop
 * itself. AddShop inserts the shop, reads back its new identity and links each listed discount
 * policy to it. Both methods report success as a boolean rather than by throwing.
 */
using System;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
using Framework.DBAccess;
using System.Data.SqlClient;

namespace ElsaFen.MC.MSSQLDAL.ChargingStandard
{
    public class DiscountShop : BaseDAL<park_shop>, IDiscountShop
    {
        /// <summary>
        /// 删除商铺信息
        /// </summary>
        public bool DeleteShop(string id)
        {
            // Any exception from any statement below is caught and reported only as a false
            // result.
            try
            {
                // The ticket records and then the discount links for the shop are deleted before
                // the park_shop row itself, so no child rows are left pointing at a removed shop.
                string strSqlTicketRecord = "  delete from park_ticket_record where shop_id = @id";
                MSSQL.ExecuteNonQueryText(strSqlTicketRecord, new SqlParameter[] { new SqlParameter("@id", (object)id ?? DBNull.Value) });
                string strSql = " delete from park_shop_discount where shop_id =@id";
                MSSQL.ExecuteNonQueryText(strSql, new SqlParameter[] { new SqlParameter("@id", (object)id ?? DBNull.Value) });
                string strSqlTempShop = " delete from park_shop where id =@id";
                MSSQL.ExecuteNonQueryText(strSqlTempShop, new SqlParameter[] { new SqlParameter("@id", (object)id ?? DBNull.Value) });
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 添加商铺信息
        /// </summary>
        public bool AddShop(park_shop park_shop)
        {
            try
            {
                // The VALUES list has no column names, so the four parameters must follow the
                // column order of park_shop. SCOPE_IDENTITY in the same batch yields the id this
                // insert created.
                string strSql = "INSERT INTO park_shop VALUES (@name, @address, @phone, @contact); SELECT SCOPE_IDENTITY()";
                object shopId = MSSQL.ExecuteScalarText(strSql, new SqlParameter[]
                {
                    new SqlParameter("@name", (object)park_shop.name ?? DBNull.Value),
                    new SqlParameter("@address", (object)park_shop.address ?? DBNull.Value),
                    new SqlParameter("@phone", (object)park_shop.phone ?? DBNull.Value),
                    new SqlParameter("@contact", (object)park_shop.contact ?? DBNull.Value)
                });
                // Each policy becomes one park_shop_discount row. An empty list inserts the shop
                // alone, and three policies give three link rows that share the same shopId.
                foreach (ElsaFen.Common.Entities.DiscountPolicy policy in park_shop.ListParkPolicy)
                {
                    // The shop id is the one the insert above gave, so a shop name may repeat.
                    string strParkShopDiscountSql = "INSERT INTO park_shop_discount VALUES (@id, @shopId)";
                    MSSQL.ExecuteNonQueryText(strParkShopDiscountSql, new SqlParameter[]
                    {
                        new SqlParameter("@id", (object)policy.id ?? DBNull.Value),
                        new SqlParameter("@shopId", shopId)
                    });
                }
                // Returning true here means the shop insert and every link insert ran without an
                // exception.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
