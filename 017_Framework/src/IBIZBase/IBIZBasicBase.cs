using Framework.ModelBase;
using System.Collections.Generic;


namespace Framework.IBIZBase
{
    /// <summary>
    /// Business-layer contract over BasicInfo entities; Add, Edit and Delete return int codes
    /// rather than throwing.
    /// </summary>
    public interface IBIZBasicBase<T> : IBizBase where T : BasicInfo
    {
        /// <summary>
        /// 根据基本过滤条件获取所有数据
        /// </summary>
        /// <param name="Filter"></param>
        /// <returns></returns>
        List<T> GetAll(string Filter);
        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <returns></returns>
        List<T> GetAll();
        /// <summary>
        /// 根据ID字段获取相应的记录对象
        /// </summary>
        /// <param name="ID">唯一标识</param>
        /// <returns></returns>
        T GetByID(int ID);
        /// <summary>
        /// 根据基本过滤条件获取第一条数据
        /// </summary>
        /// <param name="Filter"></param>
        /// <returns></returns>
        T GetFirst(string Filter);
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="Info">添加的实体</param>
        /// <returns></returns>
        int Add(T Info);
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="Info">修改的实体</param> 
        /// <returns></returns>
        int Edit(T Info);
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Info">删除的实体</param>
        /// <returns></returns>
        int Delete(T Info);
    }
}
