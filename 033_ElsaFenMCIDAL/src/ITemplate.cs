/*
 * Template data access plus a lookup that takes a list of Employee entities.
 */
using System.Collections.Generic;
using Framework.IDALBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IDAL
{
    public interface ITemplate : IDALBasicBase<Template>
    {
        IList<Template> GetEmployeesTemplate(List<Employee> emplst);
    }
}
