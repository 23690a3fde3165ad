/*
 * Binds the EventLog entity to BaseDAL and IEventLog, adding no members of its own.
 */
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;
using Framework.DBAccess;
namespace ElsaFen.MC.PostgresDAL.SystemSetting
{
    public class EventLog:BaseDAL<ElsaFen.Common.Entities.EventLog>,IEventLog
    {
    }
}
