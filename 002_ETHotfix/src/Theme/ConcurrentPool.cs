/*
 * Hands out instances of T from a ConcurrentBag shared by all callers of that T, creating new T()
 * when the bag is empty.
 */
using System.Collections.Concurrent;

namespace ETHotfix
{
    /// <summary>
    /// 线程安全的对象池：Take 取一个空闲的对象，没有就新建（取走的对象由用的一方自己处理）。
    /// </summary>
    public static class ConcurrentPool<T> where T : class, new()
    {
        /// <summary>
        /// Static in a generic class, so each closed type T has its own bag.
        /// </summary>
        private static readonly ConcurrentBag<T> s_Items = new ConcurrentBag<T>();

        public static T Take()
        {
            return s_Items.TryTake(out T item) ? item : new T();
        }
    }
}
