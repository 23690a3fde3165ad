namespace Framework.IDALBase
{
    /// <summary>
    /// 数据访问层接口的标记接口
    /// </summary>
    public interface IDALBase
    {
    }
}
