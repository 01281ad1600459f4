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
            return m_Attrs ??= ReadAttrs(this);
        }

        /// <summary>
        /// The row's Attr1/AttrValue1, Attr2/AttrValue2… pairs.
        /// </summary>
        public static Dictionary<string, Fix64> ReadAttrs(IConfig row)
        {
            Dictionary<string, Fix64> attrs = new Dictionary<string, Fix64>();
            for (int i = 1; ; ++i)
            {
                string attr = row.QueryString("Attr" + i);
                if (string.IsNullOrEmpty(attr))
                    break;
                attrs[attr] = row.QueryFix64("AttrValue" + i);
            }
            return attrs;
        }
    }

    /// <summary>
    /// A row of an IntGroupConfigCategory with attribute/value column pairs (as MultiAttrConfigBase).
    /// </summary>
    public abstract class IntGroupMultiAttrConfigBase : IntGroupConfig, IMultiAttrConfig
    {
        private Dictionary<string, Fix64> m_Attrs;

        public IReadOnlyDictionary<string, Fix64> GetAttrs()
        {
            return m_Attrs ??= MultiAttrConfigBase.ReadAttrs(this);
        }
    }
}
