using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// The value of one named attribute: the sum of the contributions bound to it.
    /// </summary>
    public class BaseAttr : IReadOnlyValue
    {
        private readonly List<PropertyValue> m_Values = new List<PropertyValue>();

        public Fix64 Value
        {
            get
            {
                Fix64 value = Fix64.zero;
                for (int i = 0; i < m_Values.Count; i++)
                {
                    value += m_Values[i].Value;
                }
                return value;
            }
        }

        public void Add(PropertyValue value)
        {
            if (!m_Values.Contains(value))
            {
                m_Values.Add(value);
            }
        }

        public void Remove(PropertyValue value)
        {
            m_Values.Remove(value);
        }
    }

    /// <summary>
    /// The attributes of a unit by name. Each one sums the contributions bound to it with Refresh
    /// (group values, buffs, step bonuses); an unknown name reads as zero.
    /// </summary>
    public class CharacterAttr : Charater
    {
        private readonly Dictionary<string, BaseAttr> m_Attrs = new Dictionary<string, BaseAttr>();

        public void Init(bool isPool)
        {
            m_Attrs.Clear();
        }

        public Fix64 Get(string key)
        {
            return m_Attrs.TryGetValue(key, out BaseAttr attr) ? attr.Value : Fix64.zero;
        }

        public bool CheckAttr(string key)
        {
            return m_Attrs.ContainsKey(key);
        }

        public BaseAttr GetBaseAttr(string key)
        {
            m_Attrs.TryGetValue(key, out BaseAttr attr);
            return attr;
        }

        /// <summary>
        /// Binds a contribution to the named attribute (once; binding it again changes nothing).
        /// </summary>
        public void Refresh(string key, PropertyValue value)
        {
            if (!m_Attrs.TryGetValue(key, out BaseAttr attr))
            {
                attr = new BaseAttr();
                m_Attrs[key] = attr;
            }
            attr.Add(value);
        }

        public void Remove(string key, PropertyValue value)
        {
            if (m_Attrs.TryGetValue(key, out BaseAttr attr))
            {
                attr.Remove(value);
            }
        }
    }
}
