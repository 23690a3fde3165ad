using System.Collections.Generic;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.BLL.HR
{
    /// <summary>
    /// 员工比较方法
    /// </summary>
    public class EmployeeCompare : IEqualityComparer<Employee>
    {

        /// <summary>
        /// 确认员工是否一致
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public bool Equals(Employee x, Employee y)
        {
            // Employees are equal by id alone, whatever their other fields. A null argument
            // throws.
            return x.id == y.id;
        }

        /// <summary>
        /// 员工哈希比较方法
        /// </summary>
        /// <param name="emp"></param>
        /// <returns></returns>
        public int GetHashCode(Employee emp)
        {
            // Hashes the same id used by Equals, so equal employees share a hash.
            return emp.id.GetHashCode();
        }
    }
}
