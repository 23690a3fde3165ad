namespace ElsaFen.MC.BLL.DeviceRecord
{
    /// <summary>
    /// 人员业务（Env 中只创建实例，未调用任何成员）
    /// </summary>
    public class ElectronationBLL
    {
    }
}
