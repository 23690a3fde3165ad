/*
 * Employee data access with one extra lookup that takes a list of integer IDs and returns
 * employees.
 */
using System.Collections.Generic;
using Framework.IDALBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IDAL
{
    public interface IEmployee : IDALBasicBase<Employee>
    {
        IList<Employee> GetSelectedEmployees(List<int> idList);
    } 
}
