using System;

namespace ETModel
{
    public partial class DData
    {
        /// <summary>
        /// The value under key as T (an enum or a number), read from a number or from a name
        /// (ignoreCase for enum names); default when missing.
        /// </summary>
        public T QueryEnum<T>(string key, bool ignoreCase) where T : struct
        {
            if (!m_Values.TryGetValue(key, out object value) || value == null)
                return default;
            if (typeof(T).IsEnum)
            {
                if (value is string s)
                    return (T)Enum.Parse(typeof(T), s, ignoreCase);
                return (T)Enum.ToObject(typeof(T), ToLong(value));
            }
            return (T)ConvertTo(value, typeof(T));
        }
    }
}
