/*
 * Generic NHibernate data access for entities derived from BasicInfo. Every public method opens
 * its own session from SessionManager and disposes of it before returning, so returned entities
 * are detached and no state is shared between calls. Writes go through Execute, one transaction
 * per call. The raw HQL and SQL helpers log through WriteException and return -1 on error, while
 * the read methods and ExecuteDataSet let exceptions reach the caller. Parameters arrive as a
 * Hashtable of names and values, bound by SetParameters for NHibernate queries and by
 * CreateCommand for ADO commands.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Framework.IDALBase;
using Framework.ModelBase;
using Framework.Utility;
using NHibernate;
using NHibernate.Criterion;

namespace Framework.DBAccess
{
    /// <summary>
    /// 通用数据访问基类：每次操作从SessionManager取一个会话，HQL与原生SQL参数用":名称"，
    /// ExecuteDataSet与CreateResultSQLQuery的参数用"@名称"
    /// </summary>
    public class BaseDAL<T> : IDALBasicBase<T> where T : BasicInfo
    {
        /// <summary>
        /// 下次取会话时按当前配置重建会话工厂
        /// </summary>
        public void ResetSession()
        {
            SessionManager.FirstConnect = true;
        }

        /// <summary>
        /// For HQL projections that select several columns; each row is an object[] in select-list
        /// order.
        /// </summary>
        public IList<object[]> GetMainFields(string sHQL, Hashtable parameter = null)
        {
            using (ISession session = SessionManager.GetSession())
            {
                return SetParameters(session.CreateQuery(sHQL), parameter).List<object[]>();
            }
        }

        /// <summary>
        /// Loads the whole table through a Criteria query with no limit.
        /// </summary>
        public IList<T> FindAll()
        {
            using (ISession session = SessionManager.GetSession())
            {
                return session.CreateCriteria(typeof(T)).List<T>();
            }
        }

        public IList<T> GetEntities(string sHQL, Hashtable parameter)
        {
            using (ISession session = SessionManager.GetSession())
            {
                return SetParameters(session.CreateQuery(sHQL), parameter).List<T>();
            }
        }

        public IList<T> GetEntitiesTop(string sHQL, int num)
        {
            using (ISession session = SessionManager.GetSession())
            {
                // Returns only the first num rows; the HQL takes no parameters, so any values must
                // already be in the text.
                return session.CreateQuery(sHQL).SetMaxResults(num).List<T>();
            }
        }

        public T GetEntity(int id)
        {
            using (ISession session = SessionManager.GetSession())
            {
                // Get returns null when no row has this id, rather than throwing.
                return session.Get<T>(id);
            }
        }

        /// <summary>
        /// 保存实体，返回新ID，失败返回null
        /// </summary>
        public object Create(T model)
        {
            object id = null;
            // The closure captures the id that Save assigns; if the transaction fails, the method
            // returns null even when Save had produced an id.
            return Execute(s => id = s.Save(model)) ? id : null;
        }

        public bool Update(T model)
        {
            return Execute(s => s.Update(model));
        }

        public bool Delete(T model)
        {
            return Execute(s => s.Delete(model));
        }

        public bool BatchAddEntity(List<object> entityList)
        {
            // All items share one transaction, so one failing save rolls back the whole batch; a
            // null list also ends as false, because Execute catches the exception.
            return Execute(s => entityList.ForEach(e => s.Save(e)));
        }

        public bool BatchUpdateEntity(List<object> entityList)
        {
            return Execute(s => entityList.ForEach(e => s.Update(e)));
        }

        public int BatchDeleteEntity(List<object> entityList)
        {
            // Reports entityList.Count on success and 0 on any failure, not the number of rows
            // actually removed.
            return Execute(s => entityList.ForEach(e => s.Delete(e))) ? entityList.Count : 0;
        }

        /// <summary>
        /// 执行HQL：查询返回首个结果（无结果时返回defaultValue），更新或删除返回影响行数；出错返回-1
        /// </summary>
        public int CreateQuery(string sHQL, int defaultValue = 0)
        {
            try
            {
                using (ISession session = SessionManager.GetSession())
                {
                    IQuery query = session.CreateQuery(sHQL);
                    string head = sHQL.TrimStart().ToLower();
                    // The statement kind comes from its first word: anything not starting with
                    // select or from (case-insensitive, after leading spaces) runs as an update
                    // and returns the affected row count.
                    if (!head.StartsWith("select") && !head.StartsWith("from")) return query.ExecuteUpdate();
                    // UniqueResult throws for more than one row, and the catch turns that into -1;
                    // "select count(*) from X" yields a long, which Convert.ToInt32 narrows to
                    // int.
                    object result = query.UniqueResult();
                    return result == null ? defaultValue : Convert.ToInt32(result);
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex, sHQL);
                return -1;
            }
        }

        /// <summary>
        /// 经NHibernate执行原生SQL（参数":名称"），返回影响行数；出错返回-1
        /// </summary>
        public int CreateSQLQuery(string sql, Hashtable parameter)
        {
            try
            {
                using (ISession session = SessionManager.GetSession())
                {
                    // ISQLQuery is also an IQuery, so the same binding of ":name" parameters
                    // applies.
                    return SetParameters(session.CreateSQLQuery(sql), parameter).ExecuteUpdate();
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex, sql);
                return -1;
            }
        }

        /// <summary>
        /// 在会话的连接上执行SQL（参数"@名称"），返回影响行数；出错返回-1
        /// </summary>
        public int CreateResultSQLQuery(string sql, Hashtable parameter)
        {
            try
            {
                // Runs on the session's connection as a plain ADO.NET command.
                using (ISession session = SessionManager.GetSession())
                using (DbCommand cmd = CreateCommand(session, sql, parameter))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex, sql);
                return -1;
            }
        }

        /// <summary>
        /// 在会话的连接上查询（参数"@名称"）
        /// </summary>
        public DataSet ExecuteDataSet(string sql, Hashtable parameter = null)
        {
            // Has no try/catch, so errors reach the caller; the DataSet is filled in memory and
            // stays usable after the session closes.
            using (ISession session = SessionManager.GetSession())
            using (DbCommand cmd = CreateCommand(session, sql, parameter))
            {
                // The adapter comes from the provider factory that matches the connection's type,
                // so it fits whichever provider the session uses.
                DbDataAdapter adapter = DbProviderFactories.GetFactory(cmd.Connection).CreateDataAdapter();
                adapter.SelectCommand = cmd;
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                return ds;
            }
        }

        public IList<T> GetReportData(DetachedCriteria subCrit)
        {
            using (ISession session = SessionManager.GetSession())
            {
                // Binds a criteria built elsewhere to a fresh session and runs it.
                return subCrit.GetExecutableCriteria(session).List<T>();
            }
        }

        /// <summary>
        /// 在一个事务中执行写操作，失败时回滚并返回false
        /// </summary>
        private static bool Execute(Action<ISession> action)
        {
            // Exceptions from the action or from Commit are caught; after the rollback, the entity
            // type name is logged with the exception and false is returned.
            using (ISession session = SessionManager.GetSession())
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    action(session);
                    tx.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    tx.Rollback();
                    WriteException.Write(ex, typeof(T).Name);
                    return false;
                }
            }
        }

        /// <summary>
        /// Generic over the query type, so results from both CreateQuery and CreateSQLQuery keep
        /// their type for chaining; a null table leaves the query unchanged.
        /// </summary>
        private static TQuery SetParameters<TQuery>(TQuery query, Hashtable parameter) where TQuery : IQuery
        {
            if (parameter != null)
            {
                foreach (DictionaryEntry entry in parameter)
                {
                    // Collections bind as lists for IN clauses, so key "ids" with {1,2,3} expands
                    // ":ids" to three values; strings bind as single values.
                    if (entry.Value is ICollection && !(entry.Value is string))
                        query.SetParameterList(entry.Key.ToString(), (ICollection)entry.Value);
                    else
                        query.SetParameter(entry.Key.ToString(), entry.Value);
                }
            }
            return query;
        }

        private static DbCommand CreateCommand(ISession session, string sql, Hashtable parameter)
        {
            DbCommand cmd = session.Connection.CreateCommand();
            cmd.CommandText = sql;
            if (parameter != null)
            {
                foreach (DictionaryEntry entry in parameter)
                {
                    DbParameter p = cmd.CreateParameter();
                    p.ParameterName = entry.Key.ToString();
                    // Null values become DBNull.Value; keys are used exactly as parameter names,
                    // so they must carry the prefix the provider expects.
                    p.Value = entry.Value ?? DBNull.Value;
                    cmd.Parameters.Add(p);
                }
            }
            return cmd;
        }
    }
}
