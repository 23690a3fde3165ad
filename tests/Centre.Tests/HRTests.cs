/*
 * Tests the department, employee, template and deleted-employee business classes on the shared
 * database, each test making its codes and pins from a fresh eight-character key so they do not
 * meet other rows. Results come back as ErrorCode values, SUCCESS for departments and FMT_OK for
 * employees and templates, or as counts of rows touched. Each test removes what it created,
 * deleting employees before their department.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.HR;
using Framework.Global.Enviroment;
using Xunit;

namespace Centre.Tests
{
    /// <summary>
    /// HR (024): departments, employees, their templates and the deleted-employee list.
    /// </summary>
    [Collection("Database")]
    public class HRTests
    {
        /// <summary>
        /// First eight hex digits of a new Guid.
        /// </summary>
        private static string Key() { return Guid.NewGuid().ToString("N").Substring(0, 8); }

        [Fact]
        public void DepartmentsAreAddedEditedQueriedAndDeletedAndACodeIsTakenOnce()
        {
            string k = Key();
            DepartmentBLL bll = new DepartmentBLL();
            Department a = new Department { code = "A" + k, name = "Sales" + k };
            Department b = new Department { code = "B" + k, name = "Stock" + k };
            Assert.Equal(ErrorCode.SUCCESS, bll.CreateDepartment(a));
            Assert.Equal(ErrorCode.SUCCESS, bll.CreateDepartment(b));
            // A second department with an existing code is refused even under another name.
            Assert.Equal(ErrorCode.HR_ADD_DUMPLICATE_DEPARTMENT, bll.CreateDepartment(new Department { code = a.code, name = "Other" + k }));

            a.name = "Sales2" + k;
            Assert.Equal(ErrorCode.SUCCESS, bll.UpdateDepartment(a));
            Assert.Equal(a.id, bll.GetDepartmentByName("Sales2" + k).id);
            // Ids are passed as one comma-separated string such as "12,13"; codes are sorted so
            // the return order does not matter, and "A" + k sorts before "B" + k.
            Assert.Equal(new[] { a.code, b.code }, bll.GetDepartmentsByIds(a.id + "," + b.id).Select(d => d.code).OrderBy(c => c));
            // A raw where clause on alias d; "like '%k'" matches both codes, which end with the
            // key.
            Assert.Equal(2, bll.GetMainFields(string.Format("where d.code like '%{0}'", k)).Count);

            Assert.Equal(ErrorCode.SUCCESS, bll.DeleteDepartment(a));
            // Deleting the same department twice reports that it no longer exists.
            Assert.Equal(ErrorCode.HR_DEPARTMENT_NOT_EXIST, bll.DeleteDepartment(a));
            // Takes a comma-separated id string and returns how many departments it removed.
            Assert.Equal(1, bll.DeleteMulitDepartment(b.id.ToString()));
            Assert.Null(bll.GetDepartmentByCode(b.code));
        }

        [Fact]
        public void EmployeesAndTheirTemplatesAreKeptAndRemovedTogether()
        {
            string k = Key();
            Department dept = new Department { code = "E" + k, name = "Gate" + k };
            Assert.Equal(ErrorCode.SUCCESS, new DepartmentBLL().CreateDepartment(dept));
            EmployeeBLL bll = new EmployeeBLL();
            Employee anna = new Employee("Anna", k) { pin = "1" + k, department = dept, birthday = new DateTime(1990, 5, 1) };
            Employee ben = new Employee("Ben", k) { pin = "2" + k, department = dept, birthday = new DateTime(1985, 1, 2) };
            Assert.Equal(ErrorCode.FMT_OK, bll.CreateEmployee(anna));
            Assert.Equal(ErrorCode.FMT_OK, bll.CreateEmployee(ben));

            ben.mobile_phone = "555-0100";
            Assert.Equal(ErrorCode.FMT_OK, bll.UpdateEmployee(ben));
            Assert.Equal("555-0100", bll.GetEmployeeByPin(ben.pin).mobile_phone);
            List<Employee> staff = bll.GetMainFields(string.Format("where e.department.id = {0}", dept.id));
            // GetMainFields is expected to return Anna before Ben.
            Assert.Equal(new[] { "Anna", "Ben" }, staff.Select(e => e.name.name));
            Assert.Equal("Gate" + k, staff[0].department.name);
            // Joining the loaded list with the selected list and removing duplicates with
            // EmployeeCompare must leave one Anna, so the comparer treats two loaded copies of her
            // as equal.
            Assert.Single(staff.Concat(bll.GetSelectedEmployees(new List<int> { anna.id })).Where(e => e.id == anna.id).Distinct(new EmployeeCompare()));
            // With the department name first and the other filters empty, both employees are
            // expected.
            Assert.Equal(2, bll.GetSelectedEmploye("Gate" + k, "", "", "", "||").Rows.Count);

            TemplateBLL templates = new TemplateBLL();
            Template face = new Template { employee = anna, template_no_index = 1, bio_type = 9, template = "T1" };
            Assert.Equal(ErrorCode.FMT_OK, templates.CreateNewTemplate(face));
            Assert.Equal(ErrorCode.FMT_OK, templates.CreateNewTemplate(new Template { employee = anna, template_no_index = 2, bio_type = 9, template = "T2" }));
            // A second template for the same employee and index 1 is refused with FMT_ERR_109.
            Assert.Equal(ErrorCode.FMT_ERR_109, templates.CreateNewTemplate(new Template { employee = anna, template_no_index = 1, template = "again" }));
            face.template = "T1b";
            Assert.Equal(ErrorCode.FMT_OK, templates.UpdateTemplate(face));
            Assert.Equal(new[] { "T1b", "T2" }, templates.GetEmployeeTemplate(anna.id).Select(t => t.template).OrderBy(t => t));

            // The batch delete takes comma-separated ids and must remove the employees together
            // with their templates.
            Assert.True(bll.BatchDeleteEmployeeByID(anna.id + "," + ben.id));
            Assert.Null(bll.GetEmployeeByPin(anna.pin));
            Assert.Empty(templates.GetEmployeeTemplate(anna.id));
            // Ben is already gone, so deleting him again gives FMT_ERR_404.
            Assert.Equal(ErrorCode.FMT_ERR_404, bll.DeleteEmployee(ben));
            new DepartmentBLL().DeleteDepartment(dept);
        }

        [Fact]
        public void DeletedEmployeesAreListedAndClearedPerTerminal()
        {
            string k = Key();
            // A random terminal of at least 100000 keeps other rows out of the counts below.
            int terminal = new Random().Next(100000, int.MaxValue);
            DeletedEmployeeBLL bll = new DeletedEmployeeBLL();
            Assert.True(bll.BatchCreateDeletedEmployee(new List<object>
            {
                new DeletedEmployee { emp_pin = "1" + k, terminal_id = terminal },
                new DeletedEmployee { emp_pin = "2" + k, terminal_id = terminal }
            }));
            Assert.Equal(2, bll.GetDeletedEmployeeByTermina(terminal).Count);
            // The pin is passed already quoted as a SQL literal; one row is removed.
            Assert.Equal(1, bll.DeleteDeletedEmployee("'1" + k + "'", terminal));
            Assert.Equal("2" + k, bll.GetDeletedEmployeeByTermina(terminal).Single().emp_pin);
            // The overload without pins clears the rest for the terminal, here one row.
            Assert.Equal(1, bll.DeleteDeletedEmployee(terminal));
        }
    }
}
