/*
 * Declares issue-record data access whose behavior is inherited entirely from BaseDAL for
 * IssueManageRecord.
 */
using System.Data.Common;
using ElsaFen.MC.IDAL;
using Framework.DBAccess;
using ElsaFen.Common.Entities;
namespace ElsaFen.MC.PostgresDAL.IssueManage
{
    public class IssueRecord : BaseDAL<ElsaFen.Common.Entities.IssueManageRecord>, IIssueRecord
    {
    }
}
