using System;
using System.Collections;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// DData members the battle code calls: JSON and copy constructors, Add, AddInt by one, Copy,
    /// CopyDeeply and QueryList.
    /// </summary>
    public partial class DData
    {
        /// <summary>
        /// Reads a JSON object, as new DData(json) is used for stored battle inputs and exports.
        /// </summary>
        public DData(string json) : this()
        {
            ImportJson(json);
        }

        /// <summary>
        /// A shallow copy of the other document's keys.
        /// </summary>
        public DData(DData other) : this()
        {
            Copy(other);
        }

        /// <summary>
        /// Adds a new key; a key already here throws, as with a dictionary.
        /// </summary>
        public void Add(string key, object value)
        {
            m_Values.Add(key, value);
        }

        /// <summary>
        /// Copies every key of the other document into this one (replacing keys already here).
        /// </summary>
        public DData Copy(DData other)
        {
            if (other == null)
                return this;
            foreach (KeyValuePair<string, object> pair in other.m_Values)
                m_Values[pair.Key] = pair.Value;
            return this;
        }

        /// <summary>
        /// Adds one to the number under key and returns the new value.
        /// </summary>
        public int AddInt(string key)
        {
            return AddInt(key, 1);
        }

        /// <summary>
        /// Copies every key of the other document into this one (clear: this one is emptied
        /// first); documents and lists are copied too, so the two share nothing.
        /// </summary>
        public DData CopyDeeply(DData other, bool clear)
        {
            if (clear)
                m_Values.Clear();
            if (other == null)
                return this;
            foreach (KeyValuePair<string, object> pair in other.m_Values)
                m_Values[pair.Key] = DeepCopy(pair.Value);
            return this;
        }

        private static object DeepCopy(object value)
        {
            switch (value)
            {
                case DData data:
                    return new DData().CopyDeeply(data, false);
                case Array array:
                    Array copy = (Array)array.Clone();
                    for (int i = 0; i < copy.Length; ++i)
                        copy.SetValue(DeepCopy(copy.GetValue(i)), i);
                    return copy;
                case IList list when value.GetType().IsGenericType:
                    IList listCopy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in list)
                        listCopy.Add(DeepCopy(item));
                    return listCopy;
                default:
                    return value;
            }
        }

        /// <summary>
        /// The list under key as List&lt;T&gt;, converted and stored back like QueryDataList. Items
        /// read back from JSON or bytes as plain documents become T again when T is a document type.
        /// </summary>
        public List<T> QueryList<T>(string key, bool create = false)
        {
            if (m_Values.TryGetValue(key, out object value) && value != null)
            {
                if (value is List<T> list)
                    return list;
                List<T> converted = new List<T>();
                foreach (object item in (IEnumerable)value)
                {
                    if (item is DData data && !(item is T) && typeof(DData).IsAssignableFrom(typeof(T)))
                    {
                        DData typed = (DData)Activator.CreateInstance(typeof(T));
                        typed.Copy(data);
                        converted.Add((T)(object)typed);
                    }
                    else
                    {
                        converted.Add((T)ConvertTo(item, typeof(T)));
                    }
                }
                m_Values[key] = converted;
                return converted;
            }
            if (!create)
                return null;
            List<T> created = new List<T>();
            m_Values[key] = created;
            return created;
        }
    }
}
