/*
 * Data-access contract for park_ticket_record entities, inheriting IDALBasicBase with no added
 * members.
 */
using Framework.IDALBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IDAL
{
    public interface ITicketRecord : IDALBasicBase<park_ticket_record>
    {
    }
}
