/*
 * Builds the daily per-shop discount report by aggregating ticket rows in memory. The constructor
 * defines four columns, the last formatted as money. GetReportData folds each fetched ticket into
 * a result row keyed by charge day and shop name, counting the tickets and summing their discount
 * amounts.
 */
using System;
using System.Data;
using System.Linq;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.ChargingStandard;
using Framework.Utility;

namespace ElsaFen.MC.UI.Report.AttendanceReport
{
    /// <summary>
    /// 减免统计报表：每天每个商家的优惠券张数和减免金额合计。
    /// </summary>
    public class DiscountTJReport : AttendanceTableReport
    {
        public DiscountTJReport()
        {
            AddColumn("TipDate", "tjdate", 0.3D, null);
            AddColumn("TipShopName", "shopname", 0.3D, null);
            AddColumn("TipTicketCount", "ticketcount", 0.2D, null);
            AddColumn("TipCharge3", "discount_amount", 0.2D, Money_EvaluateBinding);
        }

        /// <summary>
        /// Groups the discount tickets of the range by charge day and shop. setMaxValue receives the
        /// ticket count and increment runs once per ticket.
        /// </summary>
        public override object GetReportData(AttendanceReportTemplateEntity templateEntity)
        {
            TicketRecordBLL bll = new TicketRecordBLL();
            DataSet ds = bll.GetReportData("", templateEntity.CarNO, ReportDateTimeFormat.convertToDateTime(templateEntity.FormDate), ReportDateTimeFormat.convertToDateTime(templateEntity.ToDate));
            DataTable tickets = ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
            DataTable result = new DataTable();
            result.Columns.Add("tjdate");
            result.Columns.Add("shopname");
            // Typed int and decimal columns let the casts in the loop unbox the running totals
            // directly.
            result.Columns.Add("ticketcount", typeof(int));
            result.Columns.Add("discount_amount", typeof(decimal));
            setMaxValue(tickets.Rows.Count);
            foreach (DataRow ticket in tickets.Rows)
            {
                // The key is formatted as yyyy-MM-dd, which drops the time, so every ticket
                // charged on one calendar day falls into the same group.
                string day = ReportDateTimeFormat.convertToDateTime(ticket["charge_time"]).ToString("yyyy-MM-dd");
                string shop = ticket["shopname"].ToString();
                // Linear search over the rows built so far; for example two tickets of one shop on
                // one day plus one of another shop end as two rows, with counts 2 and 1.
                DataRow row = result.Rows.Cast<DataRow>().FirstOrDefault(r => (string)r["tjdate"] == day && (string)r["shopname"] == shop);
                if (row == null)
                {
                    row = result.Rows.Add(day, shop, 0, 0m);
                }
                row["ticketcount"] = (int)row["ticketcount"] + 1;
                // A null discount adds 0 but the ticket is still counted, so amounts 5, null and 3
                // give count 3 and total 8.
                row["discount_amount"] = (decimal)row["discount_amount"] + (ticket["discount_amount"] == DBNull.Value ? 0m : Convert.ToDecimal(ticket["discount_amount"]));
                increment();
            }
            return result;
        }
    }
}
