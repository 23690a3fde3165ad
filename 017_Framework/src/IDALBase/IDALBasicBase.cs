using Framework.ModelBase;
using System.Collections.Generic;
using System.Data;
using NHibernate.Criterion;
using System.Collections;

namespace Framework.IDALBase
{
    /// <summary>
    /// 组织架构树接口
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IDALBasicBase<T> : IDALBase where T : BasicInfo
    {
        /// <summary>
        /// 重置session
        /// </summary>
        void ResetSession();
        /// <summary>
        /// 取字段信息
        /// </summary>
        /// <param name="sHQL">HQL语句</param>
        /// <returns></returns>
        IList<object[]> GetMainFields(string sHQL, Hashtable parameter = null);
        /// <summary>
        /// 获取所有记录
        /// </summary>
        /// <returns></returns>
        IList<T> FindAll();
        /// <summary>
        /// 根据hql语句获取数据集合
        /// </summary>
        /// <param name="sHQL">HQL语句</param>
        /// <returns>数据结合</returns>
        IList<T> GetEntities(string sHQL, Hashtable parameter);
        /// <summary>
        /// 获取指定数据集
        /// </summary>
        /// <param name="sHQL"></param>
        /// <param name="num">数量</param>
        /// <returns></returns>
        IList<T> GetEntitiesTop(string sHQL, int num);
        /// <summary>
        /// 根据记录ID获取实体数据记录
        /// </summary>
        /// <param name="id">ID标识</param>
        /// <returns>实体记录</returns>
        T GetEntity(int id);
        /// <summary>
        /// 将实体对象存储于数据库
        /// </summary>
        /// <param name="model">实体对象</param>
        /// <returns>ID标识</returns>
        object Create(T model);
        /// <summary>
        /// 根据实体数据修改数据表
        /// </summary>
        /// <param name="model">实体对象</param>
        /// <returns></returns>
        bool Update(T model);
        /// <summary>
        /// 从数据库中删除对应的实体
        /// </summary>
        /// <param name="model">实体对象</param>
        /// <returns></returns>
        bool Delete(T model);
        /// <summary>
        /// 批量添加多个实体
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns></returns>
        bool BatchAddEntity(List<object> entityList);
        /// <summary>
        /// 批量更新多个实体
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns></returns>
        bool BatchUpdateEntity(List<object> entityList);
        /// <summary>
        /// 批量删除多个实体
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>删除成功个数</returns>
        int BatchDeleteEntity(List<object> entityList);
        /// <summary>
        /// 简单HQL SQL语句执行
        /// </summary>
        /// <param name="sHQL">HQL语句</param>
        /// <returns>返回执行标识,如果未执行则返回预定义值，如果错误返回负数</returns>
        int CreateQuery(string sHQL, int defaultValue = 0);
        /// <summary>
        /// 简单SQL语句执行
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>返回执行标识,如果错误返回负数</returns>
        int CreateSQLQuery(string sql, Hashtable parameter);
        /// <summary>
        /// 简单SQL语句执行
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>返回执行标识,如果错误返回负数</returns>
        int CreateResultSQLQuery(string sql, Hashtable parameter);
        /// <summary>
        /// 简单SQL语句执行
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>返回执行标识,如果错误返回负数</returns>
        DataSet ExecuteDataSet(string sql, Hashtable parameter = null);

        /// <summary>
        /// The detached criteria are bound to a session by the implementation; the caller only
        /// describes the query.
        /// </summary>
        IList<T> GetReportData(DetachedCriteria subCrit);
    }
}
