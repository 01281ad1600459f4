/*
 * Extension helpers for iterating HashSets, Dictionaries and arrays, and for removing or disposing
 * dictionary entries. When every element type passes IsValueType, set and dictionary iteration is
 * handed to ModelUtil.Foreach; otherwise a plain foreach runs. Overloads taking a Func stop at the
 * first call that returns true, while Action overloads visit every element. The disposal helpers
 * call Dispose on the Component values before removing or clearing them.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static class DictionaryExtend
    {
        /// <summary>
        /// Cached Type objects for IsValueType to compare against, since Fix64, Fix3 and string are
        /// accepted alongside real value types.
        /// </summary>
        public static System.Type Fix64Type = typeof(Fix64);
        public static System.Type Fix3Type = typeof(Fix3);
        public static System.Type StrType = typeof(string);

        /// <summary>
        /// True for any struct type and for exactly Fix64, Fix3 or string; any other reference type
        /// gives false.
        /// </summary>
        public static bool IsValueType<T>()
        {
            Type type = typeof(T);
            return type.IsValueType || type == Fix64Type || type == Fix3Type || type == StrType;
        }

        public static void Foreach<T>(this HashSet<T> self, Func<T, bool> func)
        {
            if (IsValueType<T>())
            {
                ModelUtil.Foreach(self, func);
                return;
            }
            foreach (var i in self)
            {
                if (func(i))
                    break;
            }
        }

        public static void Foreach<T>(this HashSet<T> self, Action<T> func)
        {
            if (IsValueType<T>())
            {
                ModelUtil.Foreach(self, func);
                return;
            }
            foreach (var i in self)
            {
                func(i);
            }
        }

        /// <summary>
        /// The dictionary overloads take the ModelUtil path only when both the key and value types
        /// pass IsValueType; this callback receives keys only.
        /// </summary>
        public static void Foreach<T, K>(this Dictionary<T, K> self, Func<T, bool> func)
        {
            if (IsValueType<T>() && IsValueType<K>())
            {
                ModelUtil.Foreach(self, func);
                return;
            }
            foreach (var i in self)
            {
                if (func(i.Key))
                    break;
            }
        }

        public static void Foreach<T, K>(this Dictionary<T, K> self, Action<T> func)
        {
            if (IsValueType<T>() && IsValueType<K>())
            {
                ModelUtil.Foreach(self, func);
                return;
            }
            foreach (var i in self)
            {
                func(i.Key);
            }
        }

        public static void Foreach<T, K>(this Dictionary<T, K> self, Func<T, K, bool> func)
        {
            if (IsValueType<T>() && IsValueType<K>())
            {
                // ModelUtil is given a key-only callback, so each value is fetched with self[key]
                // and func's result is passed back.
                ModelUtil.Foreach(self, key =>
                {
                    return func(key, self[key]);
                });
                return;
            }
            foreach (var i in self)
            {
                if (func(i.Key, i.Value))
                    break;
            }
        }

        public static void Foreach<T, K>(this Dictionary<T, K> self, Action<T, K> func)
        {
            if (IsValueType<T>() && IsValueType<K>())
            {
                ModelUtil.Foreach(self, key =>
                {
                    func(key, self[key]);
                });
                return;
            }
            foreach (var i in self)
            {
                func(i.Key, i.Value);
            }
        }

        /// <summary>
        /// The action fills a pooled list with keys to drop, and removals happen only after it
        /// returns, so the action can enumerate self without the dictionary changing under it. A
        /// null action removes nothing, and keys absent from self are simply not found by Remove.
        /// </summary>
        public static void RemoveKeys<T, K>(this Dictionary<T, K> self, Action<List<T>> action)
            where K : Component
        {
            var list = Pools.GetList<T>();
            action?.Invoke(list);
            foreach (var i in list)
            {
                self.Remove(i);
            }
            Pools.Release(list);
        }

        /// <summary>
        /// A missing key leaves self unchanged; a null value is removed without any Dispose call.
        /// </summary>
        public static void RemoveAndDispose<T, K>(this Dictionary<T, K> self, T key)
            where K : Component
        {
            if (self.TryGetValue(key, out K com))
            {
                com?.Dispose();
                self.Remove(key);
            }
        }

        public static void ClearAndDispose<T, K>(this Dictionary<T, K> self)
            where K : Component
        {
            // Disposal runs through the key-only Foreach overload before Clear empties the
            // dictionary.
            self.Foreach(key =>
            {
                self[key]?.Dispose();
            });
            self.Clear();
        }

        /// <summary>
        /// ForeachKey passes indices 0 to Length - 1 instead of elements; this overload stops at
        /// the first index for which func returns true.
        /// </summary>
        public static void ForeachKey<T>(this T[] self, Func<int, bool> func)
        {

            for (int i = 0; i < self.Length; i++)
            {
                if (func(i))
                    break;
            }

        }

        public static void ForeachKey<T>(this T[] self, Action<int> func)
        {
            for (int i = 0; i < self.Length; i++)
            {
                func(i);
            }

        }

        public static void Foreach<T>(this T[] self, Func<T, bool> func)
        {

            for (int i = 0; i < self.Length; i++)
            {
                if (func(self[i]))
                    break;
            }

        }

        public static void Foreach<T>(this T[] self, Action<T> func)
        {
            for (int i = 0; i < self.Length; i++)
            {
                func(self[i]);
            }

        }

        /// <summary>
        /// Receives the index and the element together; as with the other Func overloads, iteration
        /// ends after the first true.
        /// </summary>
        public static void Foreach<T>(this T[] self, Func<int, T, bool> func)
        {

            for (int i = 0; i < self.Length; i++)
            {
                if (func(i, self[i]))
                    break;
            }

        }

        public static void Foreach<T>(this T[] self, Action<int, T> func)
        {
            for (int i = 0; i < self.Length; i++)
            {
                func(i, self[i]);
            }

        }
    }
}
