/*
 * Provides a generic base for business operations on entities derived from BasicInfo, and hands
 * every read and write to the data-access object in the public idal field, which must be assigned
 * before use. Add, Edit and Delete call the data layer, then write an event log entry with the
 * entity type name, action, current user and workstation. Any exception in those three is recorded
 * through WriteException and turned into a -1 result. Edit sends entities without a positive id to
 * Add, while both filter-based lookups return null unless overridden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Framework.IBIZBase;
using Framework.IDALBase;
using Framework.ModelBase;
using Framework.Utility;
using ElsaFen.Common.Entities;
using ElsaFen.MC.IDAL;

namespace ElsaFen.MC.BLL.BaseBIZ
{
    /// <summary>
    /// 业务编辑基类
    /// </summary>
    public abstract class BaseOperation<T> : IBIZBasicBase<T> where T : BasicInfo
    {
        /// <summary>
        /// Stays null until assigned, so GetAll() and GetByID throw NullReferenceException before
        /// that, and Add, Edit and Delete catch it and return -1.
        /// </summary>
        public IDALBasicBase<T> idal = null;

        protected BaseOperation()
        {
        }

        /// <summary>
        /// 根据Filter条件获取某组件中的所有对象
        /// </summary>
        /// <param name="Filter">组件特定条件</param>
        /// <returns>某组件中的所有对象</returns>
        public virtual List<T> GetAll(string Filter)
        {
            return null;
        }

        /// <summary>
        /// 获取某个组件所有对象
        /// </summary>
        /// <returns>某组件所有对象</returns>
        public virtual List<T> GetAll()
        {
            // ToList copies the FindAll result into a new list for the caller.
            return idal.FindAll().ToList();
        }

        /// <summary>
        /// 根据ID号获取对象
        /// </summary>
        /// <param name="ID">id编号</param>
        /// <returns>对象实例</returns>
        public virtual T GetByID(int ID)
        {
            T info = idal.GetEntity(ID);
            return info;
        }

        /// <summary>
        /// 获取满足条件的对象中的第一个
        /// </summary>
        /// <param name="Filter">对象条件</param>
        /// <returns>符合条件的第一个对象</returns>
        public virtual T GetFirst(string Filter)
        {
            return null;
        }

        /// <summary>
        /// 增加对象
        /// </summary>
        /// <param name="Info">对象</param>
        /// <returns>新增对象的id编号</returns>
        public virtual int Add(T Info)
        {
            try
            {
                object id = idal.Create(Info);
                CreateLog(Info.GetType().Name, "增加", string.Format("增加资料 (id:{0},name:{1}) 操作员:{2}", Info.id, Info.NameEx, EnvironmentInfo.CurrentUserName));
                // The result is Info.id rather than the returned object, so it depends on Create
                // having filled in Info.id; only a null return from Create gives -1.
                return id is null ? -1 : Info.id;
            }
            catch (Exception exp)
            {
                // This also catches failures from CreateLog, so a successful Create followed by a
                // failing log still returns -1.
                WriteException.Write(exp);
                return -1;
            }
        }

        /// <summary>
        /// 修改对象
        /// </summary>
        /// <param name="Info">对象</param>
        /// <returns>成功:对象的id编号 失败:-1</returns>
        public virtual int Edit(T Info)
        {
            // An id of zero or below counts as unsaved, e.g. id 0 is inserted through Add instead
            // of updated.
            if (Info.id > 0)
            {
                try
                {
                    bool result = idal.Update(Info);
                    // The log entry is written whether Update returned true or false.
                    CreateLog(Info.GetType().Name, "修改", string.Format("修改资料 (id:{0},name:{1}) 操作员:{2}", Info.id, Info.NameEx, EnvironmentInfo.CurrentUserName));
                    return result == true ? Info.id : -1;
                }
                catch (Exception exp)
                {
                    WriteException.Write(exp);
                    return -1;
                }
            }
            else
                return Add(Info);   //新增
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        /// <param name="Info">对象</param>
        /// <returns>成功:对象的id编号 失败:-1</returns>
        public virtual int Delete(T Info)
        {
            try
            {
                bool result = idal.Delete(Info);
                CreateLog(Info.GetType().Name, "删除", string.Format("删除资料 (id:{0},name:{1}) 操作员:{2}", Info.id, Info.NameEx, EnvironmentInfo.CurrentUserName));
                // On success the caller gets the deleted entity's id, and on failure -1.
                return result == true ? Info.id : -1;
            }
            catch (Exception exp)
            {
                WriteException.Write(exp);
                return -1;
            }
        }

        #region 生成临时日志
        private void CreateLog(string tableName, string Type, string message)
        {
            // A new data-access object is created from the factory on each call.
            IEventLog eventLog = FactoryTC.CreateEventLog();
            EventLog log = new EventLog()
            {
                workingstation_ip = EnvironmentInfo.CurrentWorkStationName,
                opt_permission_name = tableName,
                user_name = EnvironmentInfo.CurrentUserName,
                remark = message,
                type = Type,
                opt_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now)
            };
            // If this insert throws, the exception goes up to the caller's catch block.
            eventLog.Create(log);
        }
        #endregion
    }
}
