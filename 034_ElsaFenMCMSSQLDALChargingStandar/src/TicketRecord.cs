/*
 * Declares a data-access class for park_ticket_record through BaseDAL, adding no members.
 */
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
using Framework.DBAccess;
using System.Data.SqlClient;


namespace ElsaFen.MC.MSSQLDAL.ChargingStandard
{
    public class TicketRecord : BaseDAL<park_ticket_record>, ITicketRecord
    {

    }
}
