/*
 * Loads the templates that belong to a given set of employees, matching on each template's
 * employee. With fewer than 950 employees the match runs as an SQL IN on that association.
 * Otherwise every template is fetched and filtered in memory by employee id. Hibernate errors are
 * logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Framework.DBAccess;
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.MSSQLDAL.HR
{
    public class Template : BaseDAL<Common.Entities.Template>, ITemplate
    {
        /// <summary>
        /// get all templates filter chunk wise employees
        /// </summary>
        /// <param name="emplst">employee List</param>
        /// <returns>List of templates</returns>
        public IList<Common.Entities.Template> GetEmployeesTemplate(List<Common.Entities.Employee> emplst)
        {
            try
            {
                using (var session = SessionManager.GetSession())
                {
                    // No ordering is applied in this branch, while the large-list branch returns
                    // templates sorted by id.
                    if (emplst.Count < 950)
                        return session.QueryOver<Common.Entities.Template>().WhereRestrictionOn(p => p.employee).IsIn(emplst).List();
                    else
                    {
                        var tempList = new List<Common.Entities.Template>();
                        session.QueryOver<Common.Entities.Template>().OrderBy(e => e.id).Asc.List().ToList().ForEach(t =>
                        {
                            // Find returns null when no employee in emplst has this template's
                            // employee id, so only matching templates are added.
                            if (emplst.Find(a => a.id == t.employee.id) != null)
                            {
                                tempList.Add(t);
                            }
                        });
                        return tempList;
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
