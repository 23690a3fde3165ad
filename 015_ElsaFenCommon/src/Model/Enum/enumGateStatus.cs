/*
 * Gate states in hex; Closed is 0, None is 255, and 5 is unnamed.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
	public enum enumGateStatus
	{
		Closed = 0x00,
		Closeing = 0x01,
		Opening = 0x02,
        Open = 0x03,
        Stop = 0x04,
        None = 0xff,
        UnKnown = 0x06,
		// 调用方使用的成员
		enuGateOffline = 7,
		enumClose = Closed,
		enumOpen = Open,
		GateStatus_Fail = UnKnown,
		ENUM_GATESTATUS_UNEXIST = None,
		enuGateOpend = Open,
		enuGateClosed = Closed,
		STOPPED = Stop,
		CLOSING = Closeing,
		OPENING = Opening,
		Close = Closed,
		Kong = None,
		Opend = Open,
	}
}
