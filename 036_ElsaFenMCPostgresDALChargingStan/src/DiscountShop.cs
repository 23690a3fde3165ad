/*
 * Manages shop rows in PostgreSQL along with their discount links and ticket records, building SQL
 * text and running each statement separately. Deleting parses the id, then clears dependent rows
 * before the shop row. Adding picks the next id from the current maximum, inserts the shop, then
 * links each policy to that id. Both methods return false instead of throwing.
 */
using System;
using System.Linq;
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;
using Framework.DBAccess;
using System.Data;

namespace ElsaFen.MC.PostgresDAL.ChargingStandard
{
    public class DiscountShop : Framework.DBAccess.BaseDAL<park_shop>, ElsaFen.MC.IDAL.IDiscountShop
    {
        
        public bool DeleteShop(string id)
        {
            try
            {
                long shopId;
                // A non-numeric id returns false before any row is touched.
                if (!long.TryParse(id, out shopId))
                    return false;

                // Rows keyed by shop_id go first, so the shop row is removed last and no remaining
                // row refers to it.
                string selesql = string.Format("  delete from park_ticket_record where shop_id = {0}", shopId);
                Postgres.ExecuteNonQueryText(selesql);
               
                string sql = string.Format(" delete from park_shop_discount where shop_id ={0}", shopId);
                Postgres.ExecuteNonQueryText(sql);

                string sql1 = string.Format(" delete from park_shop where id ={0}", shopId);
                Postgres.ExecuteNonQueryText(sql1);

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public bool AddShop(park_shop park_shop)
        {
            try
            {
                //获取id
                string selesql = "SELECT max(id) from park_shop";
                DataTable table = Framework.DBAccess.Postgres.GetDataTableText(selesql);

                // On an empty table, max(id) still returns one row holding NULL, which reads back
                // as an empty string and keeps id at 1. A maximum of 41 gives 42.
                int id = 1;
                if (table.Rows.Count > 0)
                {
                    if (table.Rows[0][0] == null)
                        id = 1;
                    else if (string.IsNullOrEmpty(table.Rows[0][0].ToString()))
                        id = 1;
                    else
                        id = Convert.ToInt32(table.Rows[0][0].ToString()) + 1;
                }

                #region 添加商家
                
                // The id fills the first column through {4}, and null fields are written as empty
                // strings.
                string sql = string.Format("INSERT INTO park_shop (id,name,address,phone,contact) VALUES ({4},'{0}', '{1}','{2}','{3}')", 
                    EscapeText(park_shop.name), EscapeText(park_shop.address), EscapeText(park_shop.phone), EscapeText(park_shop.contact), id);
                Postgres.ExecuteNonQueryText(sql);

                foreach (ElsaFen.Common.Entities.DiscountPolicy policy in park_shop.ListParkPolicy)
                {

                    // The link takes the id given to the shop above.
                    string policysql = string.Format("INSERT INTO park_shop_discount VALUES ({0}, {1})",
                        policy.id, id);
                    Postgres.ExecuteNonQueryText(policysql);
                }
                #endregion
                
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Doubling single quotes keeps a value inside its SQL literal, so it's becomes it''s.
        /// </summary>
        private static string EscapeText(object value)
        {
            if (value == null)
                return null;
            return value.ToString().Replace("'", "''");
        }
    }
}
