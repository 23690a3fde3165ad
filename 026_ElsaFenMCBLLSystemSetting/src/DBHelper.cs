/*
 * Runs one native SQL statement in a session opened from the given factory and disposed
 * afterwards. Each Hashtable entry is bound as a named parameter, with its key converted by
 * ToString. The result is the affected-row count from ExecuteUpdate.
 */
namespace ElsaFen.MC.BLL.SystemSetting
{
    using System.Collections;
    using NHibernate;

    /// <summary>
    /// 在指定的会话工厂上执行原生SQL（参数":名称"），返回影响行数
    /// </summary>
    public class DBHelper
    {
        public static int CreateSQLQuery(ISessionFactory sessionFactory, string sql, Hashtable parameter)
        {
            using (ISession session = sessionFactory.OpenSession())
            {
                ISQLQuery query = session.CreateSQLQuery(sql);
                if (parameter != null)
                {
                    foreach (DictionaryEntry entry in parameter)
                    {
                        query.SetParameter(entry.Key.ToString(), entry.Value);
                    }
                }
                return query.ExecuteUpdate();
            }
        }
    }
}
