namespace Framework.IBIZBase
{
    /// <summary>
    /// 业务层接口的标记接口
    /// </summary>
    public interface IBizBase
    {
    }
}
