/*
 * Issue data access over IssueManage, with car-number lookups returned as strings or as
 * park_car_number rows, and a delete by car number.
 */
using Framework.IDALBase;
using System.Collections.Generic;
using ElsaFen.Common.Entities;
using with = System.Collections.Generic.Dictionary<string, object>;

namespace ElsaFen.MC.IDAL
{
    public interface IIssue : IDALBasicBase<IssueManage>
    {
        List<string> GetAllCarNOMonth();
        List<park_car_number> GetPersonCarNOALL();
        bool DeleteCarIssue(string carnumber);
    }
}
