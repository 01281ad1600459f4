/*
 * Builds two lookups from the buff binding table, both keyed by the int value of each row's Buff:
 * one maps to the row's Attr string, the other to its Ability tag. A row with a null Attr or a
 * non-positive Ability is left out of that map. A later row with the same Buff overwrites an
 * earlier one.
 */
using System;
using System.Collections.Generic;
 using ETModel;
 
namespace ETHotfix
{
    [ConfigAttribute(AsArray.EnableReadValue)]
    public class BuffBindAttrConfigCategory : ACategory<BuffBindAttrConfig>
    {
        private Dictionary<int, string> m_Dict;
        private Dictionary<int, AbilityTag> m_TagDict;
        public static BuffBindAttrConfigCategory Instance;
        protected override void OnInitialized()
        {
            base.OnInitialized();
            this.m_Dict = new Dictionary<int, string>();
            this.m_TagDict = new Dictionary<int, AbilityTag>();
            foreach (var item in dict)
            {
                if (item.Value.Attr != null)
                {
                    this.m_Dict[(int)item.Value.Buff] = item.Value.Attr;
                }
                if ((int)item.Value.Ability > 0)
                {
                    this.m_TagDict[(int)item.Value.Buff] = item.Value.Ability;
                }
            }
        }

        public string GetAttr(int buffType)
        {
            // Returns null for an unknown buff, and also before OnInitialized has built the map.
            if (m_Dict != null &&  m_Dict.ContainsKey(buffType))
            {
                return m_Dict[buffType];
            }
            return null;
        }

        public AbilityTag GetAbility(int buffType)
        {
            if (m_TagDict != null && m_TagDict.ContainsKey(buffType))
            {
                return m_TagDict[buffType];
            }
            // Returns 0 for an unknown buff, the same value that skipped rows with a non-positive
            // Ability would give.
            return 0;
        }

        public override System.Type ConfigType
        {
            get { return typeof(BuffBindAttrConfig); }
        }

        public override string ConfigFile
        {
            get { return "BuffBindAttrConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
