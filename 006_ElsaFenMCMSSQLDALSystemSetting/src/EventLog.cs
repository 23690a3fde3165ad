/*
 * Takes its data access for the Common.Entities.EventLog entity from BaseDAL and adds no members.
 */
using System.Data.SqlClient;
using Framework.DBAccess;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.MSSQLDAL.SystemSetting
{
    public class EventLog : BaseDAL<Common.Entities.EventLog>, IEventLog
    {
    }
}
