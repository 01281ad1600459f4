/*
 * Loads EmojiConfig and maps each positive emoji Type to its Key wrapped in brackets, so Key smile
 * with Type 3 gives "[smile]"; Type2Key returns an empty string for unmapped types.
 */
using System;
using ETModel;
using System.Collections.Generic;

namespace ETHotfix
{
    [ConfigAttribute(AppType.ClientH | AppType.ClientM)]
    public class EmojiConfigCategory : ACategory<EmojiConfig>
    {
        Dictionary<int, string> m_TypeDict;
        public static EmojiConfigCategory Instance;
        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_TypeDict = new Dictionary<int, string>();
            dict.Foreach((key, value) =>
            {
                // Rows with Type 0 or below are left out, and a later row with a repeated Type
                // overwrites the earlier one.
                if (value.Type > 0)
                    m_TypeDict[value.Type] = $"[{value.Key}]";
            });
        }

        public string Type2Key(int type)
        {
            if (!m_TypeDict.ContainsKey(type))
                return string.Empty;
            return m_TypeDict[type];
        }

        public override Type ConfigType => typeof(EmojiConfig);
        public override string ConfigFile => "EmojiConfig";
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
