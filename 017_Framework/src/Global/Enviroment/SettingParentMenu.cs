namespace Framework.Global.Enviroment
{
    /// <summary>
    /// 一级菜单编号的起点：菜单文件中一级菜单的 MenuNo 从 System 起每项加 5，角色界面据此把菜单放到对应页签。
    /// </summary>
    public enum SettingParentMenu
    {
        System = 100
    }
}
