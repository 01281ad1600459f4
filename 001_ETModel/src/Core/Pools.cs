using System.Collections;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// Reused lists and dictionaries: Get* hands out an empty one, Release clears it and keeps it
    /// for the next Get.
    /// </summary>
    public static class Pools
    {
        private static readonly Dictionary<System.Type, Stack<object>> s_Pools = new Dictionary<System.Type, Stack<object>>();

        private static T Take<T>() where T : class, new()
        {
            lock (s_Pools)
            {
                if (s_Pools.TryGetValue(typeof(T), out Stack<object> stack) && stack.Count > 0)
                    return (T)stack.Pop();
            }
            return new T();
        }

        public static List<T> GetList<T>() => Take<List<T>>();

        public static HashSet<T> GetHashSet<T>() => Take<HashSet<T>>();

        public static Dictionary<K, V> GetDict<K, V>() => Take<Dictionary<K, V>>();

        public static void Release(object item)
        {
            if (item == null)
                return;
            switch (item)
            {
                case IList list:
                    list.Clear();
                    break;
                case IDictionary dict:
                    dict.Clear();
                    break;
                default:
                    item.GetType().GetMethod("Clear", System.Type.EmptyTypes)?.Invoke(item, null);
                    break;
            }
            lock (s_Pools)
            {
                if (!s_Pools.TryGetValue(item.GetType(), out Stack<object> stack))
                    s_Pools[item.GetType()] = stack = new Stack<object>();
                stack.Push(item);
            }
        }
    }

    /// <summary>
    /// Base of pooled objects: Take hands out a kept instance or a new one; Release keeps it again.
    /// </summary>
    public abstract class Pool<T> where T : Pool<T>, new()
    {
        private static readonly Stack<T> s_Free = new Stack<T>();

        /// <summary>
        /// isPool: hand out a kept instance when there is one; else (or when none is kept) a new one.
        /// </summary>
        public static T Take(bool isPool)
        {
            if (isPool)
            {
                lock (s_Free)
                {
                    if (s_Free.Count > 0)
                        return s_Free.Pop();
                }
            }
            return new T();
        }

        public void Release()
        {
            lock (s_Free)
                s_Free.Push((T)this);
        }

        /// <summary>
        /// Done with the object: it goes back to the pool (the form the buff and hero code call).
        /// </summary>
        public virtual void Dispose()
        {
            Release();
        }
    }
}
