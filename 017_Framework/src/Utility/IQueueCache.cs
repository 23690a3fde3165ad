using Framework.Utility;

namespace Framework.Utility
{
    /// <summary>
    /// 队列缓存接口
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IQueueCache<T>
    {
        /// <summary>
        /// Order of In and Out is left to the implementation; nothing here fixes queue or stack
        /// behaviour.
        /// </summary>
        void In(T o);
        T Out();
        int Count { get;}
    }
}
