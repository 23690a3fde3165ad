/*
 * Reads and saves system-wide settings through one ISystemSetting data object and keeps the cached
 * copies in EnvironmentInfo.CurrentSystemInfo in step after each save. Single-record settings are
 * inserted when their id is 0 or less and edited otherwise, and the stored id is written back to
 * the caller's object. EnvironmentInfo.CurrentSystemInfo must already be set before the
 * DataManageSetting, FreeOut and WuSun saves run.
 */
namespace ElsaFen.MC.BLL.SystemSetting
{
    using Framework.Global.Enviroment;
    using System.Collections.Generic;
    using System.Linq;
    using ElsaFen.Common.Entities;
    using ElsaFen.MC.IDAL;
    using ElsaFen.MC.BLL.Report;

    /// <summary>
    /// 系统设置管理类
    /// </summary>
    public class SystemSettingBLL
    {
        private ISystemSetting DalSystemSetting = FactoryTC.CreateSystemSetting();

        public IList<SystemInfo> Get()
        {
            return DalSystemSetting.FindAll();
        }

        /// <summary>
        /// 创建系统设置类
        /// </summary>
        /// <param name="Info">系统设置实体类</param>
        /// <returns>操作Code</returns>
        public ErrorCode CreateConfig(SystemInfo Info)
        {
            try
            {
                var systemInfo = DalSystemSetting.Create(Info);
                // Refreshes the cache from the first stored row; if none is stored, First throws
                // and DATAERROR is returned.
                EnvironmentInfo.CurrentSystemInfo = DalSystemSetting.FindAll().First();
                return systemInfo != null ? ErrorCode.SUCCESS : ErrorCode.DATAERROR;

            }
            catch
            {
                return ErrorCode.DATAERROR;
            }
        }
        /// <summary>
        /// 更新系统设置类
        /// </summary>
        /// <param name="info">系统设置实体类</param>
        /// <returns>操作Code</returns>
        public ErrorCode UpdateConfig(SystemInfo info)
        {
            try
            {
                var system = Get();
                // Update runs only when at least one settings row exists; otherwise NOT_HAVE_DATA
                // is returned.
                if (system == null || system.Count == 0)
                {
                    return ErrorCode.NOT_HAVE_DATA;
                }
                else
                {
                    return DalSystemSetting.Update(info) ? ErrorCode.SUCCESS : ErrorCode.DATAERROR;
                }

            }
            catch
            {
                return ErrorCode.DATAERROR;
            }
        }
        /// <summary>
        /// 获取数据库备份类
        /// </summary>
        /// <returns></returns>
        public DataManageSetting GetDataManageSetting()
        {
            return DalSystemSetting.GetDataManageSetting();
        }
        /// <summary>
        /// 保存数据库备份的实体类
        /// </summary>
        /// <param name="Info"></param>
        /// <returns></returns>
        public bool UpdateDataManageSetting(DataManageSetting Info)
        {
            bool result = false;
            if (Info.id > 0)
            {
                result = DalSystemSetting.EditDataManageSetting(Info);
            }
            else
            {
                result = DalSystemSetting.AddDataManageSetting(Info);
            }

            EnvironmentInfo.CurrentSystemInfo.DataManageSettingInfo = DalSystemSetting.GetDataManageSetting();
            // Example: a new setting with id 0 is added, then its id is set from the stored
            // record, so a second save from the same object edits it.
            Info.id = GetDataManageSetting().id;
            return result;
        }

        public FreeOutCarNO getFreeOut()
        {
            return DalSystemSetting.GetFreeOut();
        }

        public bool UpdateFreeOut(FreeOutCarNO Info)
        {
            bool result = false;

            if (Info.id > 0)
            {
                result = DalSystemSetting.EditFreeOut(Info);
            }
            else
            {
                result = DalSystemSetting.AddFreeOut(Info);
            }
            // The id is copied back before the cache is refreshed; both read the stored record
            // through GetFreeOut.
            Info.id = DalSystemSetting.GetFreeOut().id;
            EnvironmentInfo.CurrentSystemInfo.FreeOutCarNO = DalSystemSetting.GetFreeOut();
            return result;
        }

        /// <summary>
        /// 获取无牌车特征值
        /// </summary>
        /// <returns></returns>
        public List<ParkWuSun> getAllWuSun()
        {
            return DalSystemSetting.GetWuSun();
        }

        /// <summary>
        /// 保存无牌车特征值
        /// </summary>
        /// <returns></returns>
        public bool UpdateWuSun(List<ParkWuSun> lst)
        {
            bool result = false;

            // The list is replaced, not merged: every stored entry is deleted first. An empty lst
            // returns true whatever the delete reported.
            result = DalSystemSetting.DeleteWuSun();
            if (lst.Count == 0)
            {
                EnvironmentInfo.CurrentSystemInfo.LstWuSun = DalSystemSetting.GetWuSun();
                return true;
            }

            foreach (var w in lst)
            {
                result = DalSystemSetting.AddWuSun(w);
                // Stops at the first failed add, so earlier entries stay stored, e.g. three
                // entries with the second failing leave one stored and return false.
                if (result == false)
                    break;
            }
            EnvironmentInfo.CurrentSystemInfo.LstWuSun = DalSystemSetting.GetWuSun();
            return result;
        }
    }
}
