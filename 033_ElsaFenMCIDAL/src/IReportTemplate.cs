/*
 * Report template data access adding a GetAll that returns List<ReportTemplate>.
 */
using Framework.IDALBase;
using System.Collections.Generic;
using with = System.Collections.Generic.Dictionary<string, object>;
using ElsaFen.Common.Entities;


namespace ElsaFen.MC.IDAL
{
    public interface IReportTemplate : IDALBasicBase<ElsaFen.Common.Entities.ReportTemplate>
    {

        List<ReportTemplate> GetAll();
    }
}
