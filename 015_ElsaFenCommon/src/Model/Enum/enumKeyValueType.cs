/*
 * Lists fifteen key-value types numbered implicitly from None (0) to AkeyQueryCarOut (14), in
 * declaration order.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumKeyValueType
	{
		None,
		/// <summary>
		/// Inserting a member shifts every later value by one.
		/// </summary>
		RequestContinueRecordQuery,
		AkeyTicketManualOut,
		AkeyUnLockRecord,
		AkeyReviseCarNO,
		AkeyGetUnSettledRecord,
		AkeyQueryCardsInPark,
		AkeyICCardCheck,
		AkeyCardLoadOut,
		AkeyCarNOPresetting,
		AkeyCarOutCard,
		AkeyNoCardIN,
		AkeyNoCardOut,
		AkeyGetOffWork,
		AkeyQueryCarOut
	}
}
