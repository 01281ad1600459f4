using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// Dictionary helpers the tables' indexes use: lists and nested dictionaries under a key.
    /// </summary>
    public static class CollectionHelper
    {
        public static V GetValue<K, V>(Dictionary<K, V> self, K key) => DictionaryHelper.GetValue(self, key);

        /// <summary>
        /// The value under key, or default.
        /// </summary>
        public static V Get<K, V>(this Dictionary<K, V> self, K key)
        {
            self.TryGetValue(key, out V value);
            return value;
        }

        public static V Get<K1, K2, V>(this Dictionary<K1, Dictionary<K2, V>> self, K1 key1, K2 key2)
        {
            if (!self.TryGetValue(key1, out Dictionary<K2, V> dict))
                return default;
            dict.TryGetValue(key2, out V value);
            return value;
        }

        /// <summary>
        /// Appends value to the list under key, making the list when missing.
        /// </summary>
        public static void Add<K, V>(this Dictionary<K, List<V>> self, K key, V value)
        {
            if (!self.TryGetValue(key, out List<V> list))
                self[key] = list = new List<V>();
            list.Add(value);
        }

        /// <summary>
        /// Sets value under key1, key2, making the inner dictionary when missing; a key pair
        /// already there throws, as Dictionary.Add does.
        /// </summary>
        public static void Add<K1, K2, V>(this Dictionary<K1, Dictionary<K2, V>> self, K1 key1, K2 key2, V value)
        {
            if (!self.TryGetValue(key1, out Dictionary<K2, V> dict))
                self[key1] = dict = new Dictionary<K2, V>();
            dict.Add(key2, value);
        }

        public static void AddValue<K>(this Dictionary<K, Fix64> self, K key, Fix64 value)
        {
            self.TryGetValue(key, out Fix64 old);
            self[key] = old + value;
        }

        /// <summary>
        /// The smallest value of a sorted list that is not below value, or 0 when there is none.
        /// </summary>
        public static int Ceiling(this List<int> self, int value)
        {
            int index = self.BinarySearch(value);
            if (index < 0)
                index = ~index;
            return index < self.Count ? self[index] : 0;
        }

        /// <summary>
        /// Appends the items of source (none when it is null) to target.
        /// </summary>
        public static void Copy<T>(List<T> target, IEnumerable<T> source)
        {
            if (source != null)
                target.AddRange(source);
        }
    }
}
