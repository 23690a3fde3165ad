/*
 * Channels that deliver events, numbered 1 to 4.
 */
using System;
namespace ElsaFen.Common.Model.Enum
{
    public enum enumEventSendStyleDistributorType
    {
        Msg = 1,
        Email = 2,
        Screen = 3,
        Inbox = 4,
    }
}
