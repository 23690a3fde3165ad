/*
 * Department data access, adding to IDALBasicBase<Department> a delete that takes the whole
 * entity.
 */
using Framework.IDALBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IDAL
{
    public interface IDepartment : IDALBasicBase<Department>
    {
        bool DeleteDepartment(Department department);
    }
}
