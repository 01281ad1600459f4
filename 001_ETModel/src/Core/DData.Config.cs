using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace ETModel
{
    /// <summary>
    /// The fixed-point readers and writers: a Fix64 is stored as a Fix64; a number or numeric text
    /// as the data files give it reads as a Fix64; a Fix3 is stored as a Fix3 or given as three
    /// numbers [x, y, z] (a missing z is 0).
    /// </summary>
    public partial class DData
    {
        public Fix64 QueryFix64(string key) => QueryFix64(key, Fix64.zero);

        public Fix64 QueryFix64(string key, Fix64 defaultValue)
        {
            if (!m_Values.TryGetValue(key, out object value) || value == null)
                return defaultValue;
            return ToFix64(value);
        }

        public DData SetFix64(string key, Fix64 value) => Set(key, value);

        /// <summary>
        /// Adds to the fixed-point number under key and returns the new value.
        /// </summary>
        public Fix64 AddFix64(string key, Fix64 delta)
        {
            Fix64 value = QueryFix64(key) + delta;
            m_Values[key] = value;
            return value;
        }

        /// <summary>
        /// The numbers under key as Fix64s, converted and stored back; null for a missing key
        /// unless create.
        /// </summary>
        public Fix64[] QueryFix64Array(string key, bool create = false)
        {
            if (m_Values.TryGetValue(key, out object value) && value != null)
            {
                if (value is Fix64[] array)
                    return array;
                List<Fix64> list = new List<Fix64>();
                foreach (object item in (IEnumerable)value)
                    list.Add(ToFix64(item));
                Fix64[] converted = list.ToArray();
                m_Values[key] = converted;
                return converted;
            }
            if (!create)
                return null;
            Fix64[] created = new Fix64[0];
            m_Values[key] = created;
            return created;
        }

        public Fix3 QueryFix3(string key) => QueryFix3(key, Fix3.zero);

        public Fix3 QueryFix3(string key, Fix3 defaultValue)
        {
            if (!m_Values.TryGetValue(key, out object value) || value == null)
                return defaultValue;
            if (value is Fix3 fix3)
                return fix3;
            List<Fix64> parts = new List<Fix64>();
            foreach (object item in (IEnumerable)value)
                parts.Add(ToFix64(item));
            if (parts.Count < 2 || parts.Count > 3)
                throw new InvalidCastException($"DData: {key} is not a Fix3 [x, y, z]");
            return new Fix3(parts[0], parts[1], parts.Count > 2 ? parts[2] : Fix64.zero);
        }

        private static Fix64 ToFix64(object value)
        {
            switch (value)
            {
                case Fix64 f:
                    return f;
                case int i:
                    return Fix64.New(i);
                case long l:
                    return Fix64.New(l);
                case float f:
                    return Fix64.New(f);
                case string s:
                    return s.Length == 0 ? Fix64.zero : Fix64.New(double.Parse(s, CultureInfo.InvariantCulture));
                case bool b:
                    return b ? Fix64.one : Fix64.zero;
                default:
                    return Fix64.New(Convert.ToDouble(value, CultureInfo.InvariantCulture));
            }
        }
    }
}
