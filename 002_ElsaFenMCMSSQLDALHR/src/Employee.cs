/*
 * Loads employees by a list of ids through an NHibernate session, choosing by list size between a
 * database IN query and filtering in memory. An empty id list returns every employee, ordered by
 * id. HibernateExceptions are logged and then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Framework.DBAccess;
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.MSSQLDAL.HR
{
    public class Employee : BaseDAL<Common.Entities.Employee>, IEmployee
    {
        /// <summary>
        /// get all employees filter by id list
        /// </summary>
        /// <param name="idList">emp ids</param>
        /// <returns>List of selected employees</returns>
        public IList<Common.Entities.Employee> GetSelectedEmployees(List<int> idList)
        {
            try
            {
                using (var session = SessionManager.GetSession())
                {
                    if (idList.Count > 0)
                    {
                        // With fewer than 950 ids the filter runs in SQL. At 950 or more, say
                        // 1,000 ids, the whole employee table is read and filtered here instead.
                        if (idList.Count < 950)
                            return session.QueryOver<Common.Entities.Employee>().WhereRestrictionOn(e => e.id).IsIn(idList).OrderBy(e => e.id).Asc.List();
                        else
                        {
                            var empList = new List<Common.Entities.Employee>();
                            List<Common.Entities.Employee> allEmpList = session.QueryOver<Common.Entities.Employee>().OrderBy(e => e.id).Asc.List().ToList();
                            allEmpList.ForEach(e =>
                            {
                                // Find returns 0 when no element matches, so 0 acts as the
                                // not-found value here and an employee is kept only when its id is
                                // in idList.
                                if (idList.Find(i => i == e.id) != 0)
                                {
                                    empList.Add(e);
                                }
                            });
                            return empList;
                        }
                    }
                    else
                    {
                        return session.QueryOver<Common.Entities.Employee>().OrderBy(e => e.id).Asc.List();
                    }
                }
            }
            catch (NHibernate.HibernateException ex)
            {
                Framework.Utility.WriteException.Write(ex);
                throw ex;
            }

        }
    }
}
