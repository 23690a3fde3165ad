using System;

 
namespace Framework.Buffer
{
    /// <summary>
    /// 缓存操作接口
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IBuffer<T>
    {
        /// <summary>
        /// 放入数据
        /// </summary>
        /// <param name="o"></param>
        void Set(T o);
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        object Get();
        /// <summary>
        /// 总数
        /// </summary>
        int Count { get; }
    }
}
