/*
 * Caches the player attribute configs by their Key string once the category has loaded, and
 * publishes the category through the static Instance. Lookups by name go through m_Attrs:
 * GetAttrIndex maps a name to its Id, GetConfig returns the config, and IsPlayerAttr tests
 * membership. Instance is only assigned in EndInit, so it stays null until the category has
 * finished loading.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.ClientM | AppType.Robot)]
    public partial class PlayerAttrConfigCategory : ACategory<PlayerAttrConfig>
    {
        private Dictionary<string, PlayerAttrConfig> m_Attrs;
        public static PlayerAttrConfigCategory Instance;

        protected override void OnInitialized() 
        {
            base.OnInitialized();
            m_Attrs = new Dictionary<string, PlayerAttrConfig>();
            // Dictionary.Add throws if two configs share a Key or a Key is null, so keys in the
            // config file must be unique and present. Reading value.Key also triggers that
            // config's Initialize.
            dict.Foreach((key, value) =>
            {
                m_Attrs.Add(value.Key, value);
            });
        }

        public int GetAttrIndex(string attr)
        {
            PlayerAttrConfig config;
            if (m_Attrs.TryGetValue(attr, out config))
            {
                return config.Id;
            }
            // An unknown name yields 0 rather than throwing.
            return 0;
        }

        public PlayerAttrConfig GetConfig(string attr)
        {
            PlayerAttrConfig config;
            if (m_Attrs.TryGetValue(attr, out config))
            {
                return config;
            }
            // Returns null for an unknown name; the AssertNotNull(config, string) helper is meant
            // to check this result.
            return null;
        }

        public bool IsPlayerAttr(string attr)
        {
            return m_Attrs.ContainsKey(attr);
        }

        public override Type ConfigType { get { return typeof(PlayerAttrConfig); } }
        public override string ConfigFile { get { return "Attr/PlayerAttrConfig"; } }

        public override void EndInit()
        {
            base.EndInit();
            // Instance is assigned after base.EndInit, so code that reads it before loading ends
            // sees null.
            Instance = this;
        }
    }
}
