using System;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// The binary serializer's registry: the JsonBinary types by their index, and the interned
    /// strings that BufferReader hands out as one shared instance each.
    /// </summary>
    public class Serializer
    {
        public static readonly Serializer Provider = new Serializer();

        private readonly Dictionary<int, Type> m_Index2Type = new Dictionary<int, Type>();

        private readonly Dictionary<Type, int> m_Type2Index = new Dictionary<Type, int>();

        private readonly Dictionary<string, string> m_Strings = new Dictionary<string, string>(StringComparer.Ordinal);

        /// <summary>
        /// Registers type under index; registering the same pair again (a reload) is fine, another
        /// type under a taken index is an error.
        /// </summary>
        public void Register(Type type, int index)
        {
            if (m_Index2Type.TryGetValue(index, out Type old) && old != type)
                throw new Exception($"JsonBinary index {index} taken by {old.FullName}, cannot register {type.FullName}");
            m_Index2Type[index] = type;
            m_Type2Index[type] = index;
        }

        /// <summary>
        /// Adds each non-empty piece of text, split at the separators, to the interned strings.
        /// </summary>
        public void InternString(string text, char[] separators)
        {
            if (string.IsNullOrEmpty(text))
                return;
            foreach (string s in text.Split(separators, StringSplitOptions.RemoveEmptyEntries))
                m_Strings[s] = string.Intern(s);
        }

        /// <summary>
        /// The shared instance of an interned string, or s itself.
        /// </summary>
        public string Intern(string s)
        {
            if (s == null)
                return null;
            return m_Strings.TryGetValue(s, out string interned) ? interned : s;
        }
    }
}
