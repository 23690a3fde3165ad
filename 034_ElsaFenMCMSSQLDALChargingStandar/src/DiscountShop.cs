using System;
using System.Collections.Generic;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
using Framework.DBAccess;
using System.Data.SqlClient;

namespace ElsaFen.MC.MSSQLDAL.ChargingStandard
{
    /// <summary>
    /// Data access for discount shops, including their links to discount policies.
    /// </summary>
    public class DiscountShop : BaseDAL<park_shop>, IDiscountShop
    {
        /// <summary>
        /// 删除商铺信息
        /// </summary>
        public bool DeleteShop(string id)
        {
            // Rows that reference the shop are deleted before the shop row itself. Any exception
            // returns false.
            try
            {
                string strSqlTicketRecord = "  delete from park_ticket_record where shop_id = @id";
                // A null id is sent as DBNull, and "= NULL" matches no rows.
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
            // Inserts the shop, then one park_shop_discount link per policy. Any exception returns
            // false.
            try
            {
                // The columns are positional: name, address, phone, contact in table order.
                string strSql = "SET XACT_ABORT ON; BEGIN TRAN; "
                    + "SELECT TOP 0 id INTO #new_shop FROM park_shop UNION ALL SELECT TOP 0 id FROM park_shop; "
                    + "INSERT INTO park_shop OUTPUT inserted.id INTO #new_shop VALUES (@name, @address, @phone, @contact); ";
                List<SqlParameter> parameters = new List<SqlParameter>
                {
                    new SqlParameter("@name", (object)park_shop.name ?? DBNull.Value),
                    new SqlParameter("@address", (object)park_shop.address ?? DBNull.Value),
                    new SqlParameter("@phone", (object)park_shop.phone ?? DBNull.Value),
                    new SqlParameter("@contact", (object)park_shop.contact ?? DBNull.Value)
                };
                // An empty policy list stores only the shop. A null list throws and returns false.
                int index = 0;
                foreach (ElsaFen.Common.Entities.DiscountPolicy policy in park_shop.ListParkPolicy)
                {
                    // The shop id is taken from the row inserted in the same transaction.
                    strSql += "INSERT INTO park_shop_discount SELECT @id" + index + ", id FROM #new_shop; ";
                    parameters.Add(new SqlParameter("@id" + index, (object)policy.id ?? DBNull.Value));
                    index++;
                }
                strSql += "COMMIT; DROP TABLE #new_shop;";
                MSSQL.ExecuteNonQueryText(strSql, parameters.ToArray());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
