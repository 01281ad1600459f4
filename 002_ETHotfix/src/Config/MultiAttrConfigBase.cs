using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// A row that holds attribute/value column pairs matched by the digit in their names (Attr1
    /// with AttrValue1, Attr2 with AttrValue2…, up to the first missing or empty Attr).
    /// </summary>
    public abstract class MultiAttrConfigBase : IConfig, IMultiAttrConfig
    {
        private Dictionary<string, Fix64> m_Attrs;

        public IReadOnlyDictionary<string, Fix64> GetAttrs()
        {
            if (m_Attrs != null)
                return m_Attrs;
            Dictionary<string, Fix64> attrs = new Dictionary<string, Fix64>();
            for (int i = 1; ; ++i)
            {
                string attr = QueryString("Attr" + i);
                if (string.IsNullOrEmpty(attr))
                    break;
                attrs[attr] = QueryFix64("AttrValue" + i);
            }
            m_Attrs = attrs;
            return m_Attrs;
        }
    }

    /// <summary>
    /// A MultiAttrConfigBase row that belongs to a group.
    /// </summary>
    public abstract class IntGroupMultiAttrConfigBase : MultiAttrConfigBase
    {
        public virtual int Group { get; protected set; }
    }
}
