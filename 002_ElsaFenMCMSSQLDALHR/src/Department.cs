/*
 * Data-access class for departments; its one added method hands deletion straight to the inherited
 * Delete.
 */
using ElsaFen.MC.IDAL;
using Framework.DBAccess;

namespace ElsaFen.MC.MSSQLDAL.HR
{
    public class Department : BaseDAL<Common.Entities.Department>, IDepartment
    {
        public bool DeleteDepartment(Common.Entities.Department department)
        {
            return Delete(department);
        }
    }
}
