/*
 * System settings data access over SystemInfo. It also covers ParkWuSun entries (list, add, and a
 * DeleteWuSun with no arguments), a single FreeOutCarNO record and a single DataManageSetting
 * record, each with get, add and edit, plus AlterT_citizenIDIndex.
 */
using System.Collections.Generic;
using Framework.IDALBase;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.IDAL
{
    public interface ISystemSetting : IDALBasicBase<SystemInfo>
    {
        void AlterT_citizenIDIndex();
 

        List<ParkWuSun> GetWuSun();
        bool AddWuSun(ParkWuSun Info);
        bool DeleteWuSun();

        FreeOutCarNO GetFreeOut();
        bool EditFreeOut(FreeOutCarNO Info);
        bool AddFreeOut(FreeOutCarNO Info);

        #region 数据管理设置
        bool AddDataManageSetting(DataManageSetting Info);
        bool EditDataManageSetting(DataManageSetting Info);
        DataManageSetting GetDataManageSetting();

       
        #endregion
    }
}
