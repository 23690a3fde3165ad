/*
 * Fulfils ITicketRecord entirely through the generic base class over park_ticket_record, adding no
 * members.
 */
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;
using Framework.DBAccess;

namespace ElsaFen.MC.PostgresDAL.ChargingStandard
{
    public class TicketRecord : Framework.DBAccess.BaseDAL<ElsaFen.Common.Entities.park_ticket_record>, ElsaFen.MC.IDAL.ITicketRecord
    {
    }
}
