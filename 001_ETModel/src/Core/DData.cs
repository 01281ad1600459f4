/*
 * Holds one string-keyed dictionary that every query, setter and serializer reads or writes. Typed
 * queries look up a key, treat a missing key or a null value as absent and otherwise convert
 * through ToInt, ToLong, ToBoolean or ConvertTo. QueryData and QueryStored store the converted
 * value back so later edits stay in the document; the scalar queries convert on every call and
 * leave the stored value alone. ImportJson and FromToken map JSON tokens to ints, longs, doubles,
 * arrays, lists and nested documents, and WriteJson walks values back to JSON. Clone makes a deep
 * copy through the binary form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ETModel
{
    /// <summary>
    /// The key/value document every message, record and table row is made of. Values are null,
    /// int, long, float, double, bool, string, DData, arrays and lists of those. The typed queries
    /// convert what is stored and take a default for a missing key; list and array queries with
    /// create=false return null for a missing key. It has a JSON form (also the form kept in
    /// Redis) and a binary form (ToBytes/FromBytes).
    /// </summary>
    public partial class DData : IEnumerable<KeyValuePair<string, object>>
    {
        /// <summary>
        /// The only storage and the only state. Keys use the default ordinal comparison, so "Id"
        /// and "id" are different keys. A null value counts as missing for queries, but ContainsKey
        /// still reports it.
        /// </summary>
        private readonly Dictionary<string, object> m_Values;

        public DData()
        {
            m_Values = new Dictionary<string, object>();
        }

        /// <summary>
        /// Only presizes the dictionary; the document starts empty.
        /// </summary>
        public DData(int capacity)
        {
            m_Values = new Dictionary<string, object>(capacity);
        }

        /// <summary>
        /// Alternating keys and values: new DData("dist", 1, "name", "x").
        /// </summary>
        public DData(params object[] keyValues)
        {
            // Overload resolution matters here: a single string argument calls the JSON
            // constructor, and a single int calls the capacity constructor, rather than this one.
            m_Values = new Dictionary<string, object>(keyValues.Length / 2);
            // Steps two at a time and stops while a value is still needed, so an odd trailing key
            // is dropped. new DData("a", 1, "b") holds only a=1. A repeated key keeps its last
            // value.
            for (int i = 0; i + 1 < keyValues.Length; i += 2)
                m_Values[Convert.ToString(keyValues[i], CultureInfo.InvariantCulture)] = keyValues[i + 1];
        }

        /// <summary>
        /// A new empty document each time.
        /// </summary>
        public static DData Empty => new DData();

        public int Count => m_Values.Count;

        public ICollection<string> Keys => m_Values.Keys;

        /// <summary>
        /// The values; typed dynamic so that a document of documents is read as one (its values
        /// answer QueryInt…), as the first commit reads them.
        /// </summary>
        public ICollection<dynamic> Values => m_Values.Values;

        /// <summary>
        /// Reading a missing key gives null instead of throwing. Writing adds the key or replaces
        /// its value.
        /// </summary>
        public object this[string key]
        {
            get => Query(key);
            set => m_Values[key] = value;
        }

        public bool ContainsKey(string key) => m_Values.ContainsKey(key);

        public bool Remove(string key) => m_Values.Remove(key);

        public void Clear() => m_Values.Clear();

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => m_Values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => m_Values.GetEnumerator();

        #region Query

        public object Query(string key)
        {
            m_Values.TryGetValue(key, out object value);
            return value;
        }

        public T Query<T>(string key) => Query<T>(key, default);

        /// <summary>
        /// Returns the stored object unchanged when it is already a T. Otherwise it converts
        /// through ConvertTo on every call without storing back, so a returned converted list is
        /// not part of the document.
        /// </summary>
        public T Query<T>(string key, T defaultValue)
        {
            if (!m_Values.TryGetValue(key, out object value) || value == null)
                return defaultValue;
            if (value is T t)
                return t;
            return (T)ConvertTo(value, typeof(T));
        }

        /// <summary>
        /// A non-int value goes through ToInt on every call. A stored "2.9" returns 2, but a stored
        /// double 2.9 returns 3, because Convert rounds.
        /// </summary>
        public int QueryInt(string key, int defaultValue = 0)
        {
            if (!m_Values.TryGetValue(key, out object value) || value == null)
                return defaultValue;
            return value is int i ? i : ToInt(value);
        }

        public long QueryLong(string key, long defaultValue = 0)
        {
            if (!m_Values.TryGetValue(key, out object value) || value == null)
                return defaultValue;
            // A string is parsed straight as a long instead of through double, so large ids keep
            // every digit.
            return value is long l ? l : ToLong(value);
        }

        public float QueryFloat(string key, float defaultValue = 0)
        {
            if (!m_Values.TryGetValue(key, out object value) || value == null)
                return defaultValue;
            // A string is parsed as a double in the invariant culture before narrowing, so "1.5"
            // is read the same on every machine.
            return Convert.ToSingle(value is string s ? double.Parse(s, CultureInfo.InvariantCulture) : value, CultureInfo.InvariantCulture);
        }

        public double QueryDouble(string key, double defaultValue = 0)
        {
            if (!m_Values.TryGetValue(key, out object value) || value == null)
                return defaultValue;
            return value is string s ? double.Parse(s, CultureInfo.InvariantCulture) : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        public bool QueryBoolean(string key, bool defaultValue = false)
        {
            if (!m_Values.TryGetValue(key, out object value) || value == null)
                return defaultValue;
            // See ToBoolean: "0" and "yes" are false, and any nonzero number is true.
            return ToBoolean(value);
        }

        public string QueryString(string key, string defaultValue = null)
        {
            if (!m_Values.TryGetValue(key, out object value) || value == null)
                return defaultValue;
            // Other values are formatted in the invariant culture: 1.5 gives "1.5", and a nested
            // DData gives its JSON through ToString.
            return value as string ?? Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public T QueryEnum<T>(string key, T defaultValue = default) where T : struct, Enum
        {
            if (!m_Values.TryGetValue(key, out object value) || value == null)
                return defaultValue;
            // A name is matched ignoring case, and an unknown name returns defaultValue instead of
            // throwing.
            if (value is string s)
                return Enum.TryParse(s, true, out T e) ? e : defaultValue;
            // A number is not checked against the enum's defined names, so 99 becomes the enum
            // value 99.
            return (T)Enum.ToObject(typeof(T), ToLong(value));
        }

        /// <summary>
        /// The child document under key; with create it is made and stored when missing.
        /// </summary>
        public DData QueryData(string key, bool create = false)
        {
            if (m_Values.TryGetValue(key, out object value) && value != null)
            {
                if (value is DData d)
                    return d;
                // A JSON string stored under the key is parsed into a document here and replaces
                // the string, so later edits to the returned document stay in this document.
                DData converted = (DData)ConvertTo(value, typeof(DData));
                m_Values[key] = converted;
                return converted;
            }
            if (!create)
                return null;
            DData data = new DData();
            m_Values[key] = data;
            return data;
        }

        public List<DData> QueryDataList(string key, bool create = false) => QueryStored<List<DData>>(key, create);

        public List<int> QueryIntList(string key, bool create = false) => QueryStored<List<int>>(key, create);

        public List<long> QueryLongList(string key, bool create = false) => QueryStored<List<long>>(key, create);

        public List<string> QueryStringList(string key, bool create = false) => QueryStored<List<string>>(key, create);

        public int[] QueryIntArray(string key, bool create = false) => QueryStored<int[]>(key, create);

        public long[] QueryLongArray(string key, bool create = false) => QueryStored<long[]>(key, create);

        public float[] QueryFloatArray(string key, bool create = false) => QueryStored<float[]>(key, create);

        public string[] QueryStringArray(string key, bool create = false) => QueryStored<string[]>(key, create);

        public DData[] QueryDataArray(string key, bool create = false) => QueryStored<DData[]>(key, create);

        /// <summary>
        /// The value under key as T, converted and stored back so that changes to a returned list
        /// stay in the document; with create an empty T is stored when the key is missing.
        /// </summary>
        private T QueryStored<T>(string key, bool create) where T : class
        {
            // Example: JSON [1,2] is stored as int[]. QueryIntList converts it to a List<int> and
            // stores that in its place. A later QueryIntArray then builds a new array, so a list
            // returned earlier is no longer the stored value.
            if (m_Values.TryGetValue(key, out object value) && value != null)
            {
                if (value is T t)
                    return t;
                T converted = (T)ConvertTo(value, typeof(T));
                m_Values[key] = converted;
                return converted;
            }
            if (!create)
                return null;
            // Arrays have no parameterless constructor, so an empty array is made with
            // Array.CreateInstance; lists come from their default constructor.
            T created = typeof(T).IsArray ? (T)(object)Array.CreateInstance(typeof(T).GetElementType(), 0) : (T)Activator.CreateInstance(typeof(T));
            m_Values[key] = created;
            return created;
        }

        #endregion

        #region Set

        /// <summary>
        /// Returns this so calls can chain. A null value is stored as given and reads as missing
        /// afterwards.
        /// </summary>
        public DData Set(string key, object value)
        {
            m_Values[key] = value;
            return this;
        }

        public DData SetInt(string key, int value) => Set(key, value);

        public DData SetLong(string key, long value) => Set(key, value);

        public DData SetFloat(string key, float value) => Set(key, value);

        public DData SetDouble(string key, double value) => Set(key, value);

        public DData SetBoolean(string key, bool value) => Set(key, value);

        public DData SetString(string key, string value) => Set(key, value);

        public DData SetData(string key, DData value) => Set(key, value);

        /// <summary>
        /// Adds to the number under key and returns the new value.
        /// </summary>
        public int AddInt(string key, int delta)
        {
            // A missing or null key starts from 0. The sum is stored as an int, replacing whatever
            // type was there before, for example a string "4" becomes 5 after AddInt by one.
            int value = QueryInt(key) + delta;
            m_Values[key] = value;
            return value;
        }

        public long AddLong(string key, long delta)
        {
            long value = QueryLong(key) + delta;
            m_Values[key] = value;
            return value;
        }

        #endregion

        #region Conversion

        private static int ToInt(object value)
        {
            switch (value)
            {
                case string s:
                    // A string is parsed as a double and truncated toward zero: "2.9" gives 2 and
                    // "-2.9" gives -2. An empty string gives 0.
                    return s.Length == 0 ? 0 : (int)double.Parse(s, CultureInfo.InvariantCulture);
                case bool b:
                    return b ? 1 : 0;
                case Enum e:
                    return Convert.ToInt32(e, CultureInfo.InvariantCulture);
                default:
                    // Convert.ToInt32 rounds doubles to the nearest even integer, so a double 2.5
                    // gives 2 and 3.5 gives 4.
                    return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
        }

        private static long ToLong(object value)
        {
            switch (value)
            {
                case string s:
                    // NumberStyles.Any also accepts signs, thousands separators and currency
                    // symbols in the invariant culture.
                    return s.Length == 0 ? 0 : long.Parse(s, NumberStyles.Any, CultureInfo.InvariantCulture);
                case bool b:
                    return b ? 1 : 0;
                case Enum e:
                    return Convert.ToInt64(e, CultureInfo.InvariantCulture);
                default:
                    return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            }
        }

        private static bool ToBoolean(object value)
        {
            switch (value)
            {
                case bool b:
                    return b;
                case string s:
                    // Only "1" and "true" in any letter case are true; every other string,
                    // including "yes", is false.
                    return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
                default:
                    // Numbers are true when nonzero. A value that cannot become a double, such as
                    // a DData, makes Convert throw.
                    return Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
            }
        }

        /// <summary>
        /// Converts a stored value (as JSON or the binary form left it) to the asked type.
        /// </summary>
        public static object ConvertTo(object value, Type type)
        {
            // Checks run in order. A value that already fits the type is returned as is, so an
            // int[] asked for as IEnumerable is not copied.
            if (value == null || type.IsInstanceOfType(value))
                return value;
            Type underlying = Nullable.GetUnderlyingType(type);
            // int? and other nullable types are converted to their underlying type.
            if (underlying != null)
                return ConvertTo(value, underlying);
            if (type == typeof(int))
                return ToInt(value);
            if (type == typeof(long))
                return ToLong(value);
            if (type == typeof(bool))
                return ToBoolean(value);
            if (type == typeof(string))
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            if (type.IsEnum)
                return value is string es ? Enum.Parse(type, es, true) : Enum.ToObject(type, ToLong(value));
            // A document stored as JSON text is parsed.
            if (type == typeof(DData) && value is string json)
                return RestoreJson(json);
            // A plain document asked for as a DData subclass is copied key by key into a new
            // instance, which needs a parameterless constructor. The values are shared, not
            // copied.
            if (value is DData document && typeof(DData).IsAssignableFrom(type))
            {
                DData typed = (DData)Activator.CreateInstance(type);
                foreach (KeyValuePair<string, object> pair in document)
                    typed.Set(pair.Key, pair.Value);
                return typed;
            }
            // an empty document (a list cleared to {}) reads as an empty list
            if (value is IEnumerable items && !(value is string) && (!(value is DData) || ((DData)value).Count == 0))
            {
                // The element type comes from the array type or from the first generic argument,
                // so List<int> converts each item to int.
                Type element = type.IsArray ? type.GetElementType() : type.IsGenericType ? type.GetGenericArguments()[0] : null;
                if (element != null)
                {
                    // Each item is converted recursively: JSON [1, "2"] asked for as int[] gives
                    // {1, 2}.
                    List<object> list = items.Cast<object>().Select(i => ConvertTo(i, element)).ToList();
                    if (type.IsArray)
                    {
                        Array array = Array.CreateInstance(element, list.Count);
                        for (int i = 0; i < list.Count; ++i)
                            array.SetValue(list[i], i);
                        return array;
                    }
                    // The target list type needs a parameterless constructor and must implement
                    // IList.
                    IList result = (IList)Activator.CreateInstance(type);
                    foreach (object item in list)
                        result.Add(item);
                    return result;
                }
            }
            // The last resort for numbers and text, for example a double stored where a float is
            // asked for.
            if (value is IConvertible)
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            throw new InvalidCastException($"DData: cannot convert {value.GetType().Name} to {type.Name}");
        }

        /// <summary>
        /// A deep copy through the binary form, so the copy shares nothing. Values take the binary
        /// form's types: enums come back as longs, dictionaries as DData, and other enumerables as
        /// List&lt;object&gt;. A type the binary writer does not handle makes Clone throw.
        /// </summary>
        public DData Clone() => FromBytes(ToBytes());

        #endregion

        #region Json

        /// <summary>
        /// Reads a JSON object into a new document.
        /// </summary>
        public static DData RestoreJson(string json)
        {
            DData data = new DData();
            data.ImportJson(json);
            return data;
        }

        /// <summary>
        /// Adds the keys of a JSON object to this document (a key already here is replaced).
        /// </summary>
        public DData ImportJson(string json)
        {
            // Null, empty or whitespace text leaves the document unchanged.
            if (string.IsNullOrWhiteSpace(json))
                return this;
            // JObject.Parse throws if the text is not a JSON object, for example a top-level
            // array.
            JObject obj = JObject.Parse(json);
            foreach (JProperty property in obj.Properties())
                m_Values[property.Name] = FromToken(property.Value);
            return this;
        }

        private static object FromToken(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    DData data = new DData();
                    foreach (JProperty property in ((JObject)token).Properties())
                        data.m_Values[property.Name] = FromToken(property.Value);
                    return data;
                // Example arrays: [{},{}] gives List<DData>, [1,2] gives int[], [1,3000000000]
                // gives long[], and [1,2.5] or [] gives List<object>.
                case JTokenType.Array:
                    JArray array = (JArray)token;
                    if (array.Count > 0 && array.All(t => t.Type == JTokenType.Object))
                        return array.Select(t => (DData)FromToken(t)).ToList();
                    if (array.Count > 0 && array.All(t => t.Type == JTokenType.Integer))
                    {
                        long[] longs = array.Select(t => t.Value<long>()).ToArray();
                        // Only an array whose every value fits an int becomes int[]; a single
                        // large value keeps the whole array as long.
                        if (longs.All(l => l >= int.MinValue && l <= int.MaxValue))
                            return longs.Select(l => (int)l).ToArray();
                        return longs;
                    }
                    return array.Select(FromToken).ToList();
                case JTokenType.Integer:
                    long value = token.Value<long>();
                    // An integer that fits is boxed as an int, otherwise as a long, so QueryInt
                    // usually finds an int.
                    return value >= int.MinValue && value <= int.MaxValue ? (object)(int)value : value;
                case JTokenType.Float:
                    // Every JSON fraction becomes a double, so a float written out reads back as a
                    // double.
                    return token.Value<double>();
                case JTokenType.Boolean:
                    return token.Value<bool>();
                case JTokenType.Null:
                case JTokenType.Undefined:
                    return null;
                default:
                    // Any other token type is kept as its string form.
                    return token.Value<string>();
            }
        }

        public string ToJson()
        {
            StringBuilder sb = new StringBuilder();
            using (JsonTextWriter writer = new JsonTextWriter(new StringWriter(sb, CultureInfo.InvariantCulture)))
                WriteJson(writer, this);
            return sb.ToString();
        }

        /// <summary>
        /// Case order matters: DData, string and byte[] are all enumerable and must be matched
        /// before the IEnumerable case. A byte[] is written as Base64 text and reads back from JSON
        /// as a string.
        /// </summary>
        private static void WriteJson(JsonWriter writer, object value)
        {
            switch (value)
            {
                case null:
                    writer.WriteNull();
                    break;
                case DData data:
                    writer.WriteStartObject();
                    foreach (KeyValuePair<string, object> pair in data.m_Values)
                    {
                        writer.WritePropertyName(pair.Key);
                        WriteJson(writer, pair.Value);
                    }
                    writer.WriteEndObject();
                    break;
                case string s:
                    writer.WriteValue(s);
                    break;
                case byte[] bytes:
                    writer.WriteValue(Convert.ToBase64String(bytes));
                    break;
                case IEnumerable items:
                    writer.WriteStartArray();
                    foreach (object item in items)
                        WriteJson(writer, item);
                    writer.WriteEndArray();
                    break;
                case Enum e:
                    // An enum is written as its number, not its name; QueryEnum reads either form.
                    writer.WriteValue(Convert.ToInt64(e, CultureInfo.InvariantCulture));
                    break;
                default:
                    writer.WriteValue(value);
                    break;
            }
        }

        public override string ToString() => ToJson();

        /// <summary>
        /// The Redis text form of a document is its JSON.
        /// </summary>
        public static DData FromRedis(string text) => RestoreJson(text);

        public string ToRedis() => ToJson();

        /// <summary>
        /// key=value pairs joined by '&amp;' in the document's order, values URL-encoded.
        /// </summary>
        public string ToHttpParam()
        {
            // Keys are not escaped; only values are. Documents and lists are written as JSON
            // first, and a null value becomes an empty string. Example: a=1, b=[1,2] gives
            // "a=1&b=%5B1%2C2%5D".
            return string.Join("&", m_Values.Select(p => p.Key + "=" + Uri.EscapeDataString(
                    p.Value is DData || (p.Value is IEnumerable && !(p.Value is string)) ? ToJsonValue(p.Value) : Convert.ToString(p.Value, CultureInfo.InvariantCulture) ?? "")));
        }

        /// <summary>
        /// Like ToJson but for a single value, which lets a list be written as a JSON array.
        /// </summary>
        private static string ToJsonValue(object value)
        {
            StringBuilder sb = new StringBuilder();
            using (JsonTextWriter writer = new JsonTextWriter(new StringWriter(sb, CultureInfo.InvariantCulture)))
                WriteJson(writer, value);
            return sb.ToString();
        }

        #endregion
    }
}
