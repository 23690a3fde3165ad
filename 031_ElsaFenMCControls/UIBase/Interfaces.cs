// The project's own editing contracts (namespace ElsaFen.UI.Interfaces) between a record screen and the frame that
// drives its add / save / delete / cancel actions.
namespace ElsaFen.UI.Interfaces
{
    /// <summary>
    /// 记录编辑模块的动作：显示、新增、保存、删除（或取消）。
    /// </summary>
    public interface IActionBase
    {
        bool LoadData(object model);
        bool AppendNewData();
        object SaveData(out bool isNew);
        bool DeleteData(bool cancel = false);
    }

    /// <summary>
    /// 离开记录前检查是否有未保存的修改，并可直接保存。
    /// </summary>
    public interface ICheckData
    {
        bool ChangedData(out bool valid);
        object SaveNewData(out bool isNew);
    }
}
