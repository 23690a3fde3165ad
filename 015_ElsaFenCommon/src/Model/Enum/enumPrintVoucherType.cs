/*
 * Voucher types with explicit, non-sequential values; none is zero, so a default value matches
 * nothing.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumPrintVoucherType
	{
		VoucherType = 4513,
		Ticket = 436,
		StockTicketBachPrint = 4529,
		StockTicketBachActive = 342,
		Courtesy = 1526,
		FinanceManager = 4561,
		BillCheck = 4579
    }
}
