using System;
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The table of gift packs, by gift type (GiftType column) as ThemesConfigCategory keeps its own.
    /// </summary>
    [Config(ConfigAttribute.Generated)]
    public class GiftPacksConfigCategory : ACategory<GiftPacksConfig>
    {
        public static GiftPacksConfigCategory Instance;

        private Dictionary<string, int> m_Gift2ID;

        public override Type ConfigType => typeof(GiftPacksConfig);

        public override string ConfigFile => "Giftpack/GiftPacksConfig";

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Gift2ID = new Dictionary<string, int>();
            foreach (var kv in dict)
            {
                string gift = kv.Value.GiftType;
                if (!string.IsNullOrEmpty(gift))
                    m_Gift2ID.Add(gift, kv.Key);
            }
        }

        public IEnumerable<string> GetGiftTypes()
        {
            return m_Gift2ID.Keys;
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// A gift pack: its gift type, the table of its gifts (Config, a GiftPackConfigCategory's name),
    /// how long a pushed pack stays on sale (ExpireTime) and before it may be pushed again
    /// (TriggerSpan), in seconds, and whether it is left out of the sales quota (NoAmountLimit).
    /// </summary>
    public class GiftPacksConfig : IConfig
    {
        protected string m_GiftType;
        protected string m_Config;
        protected int m_ExpireTime;
        protected int m_TriggerSpan;
        protected bool m_NoAmountLimit;

        public string GiftType { get { Initialize(); return m_GiftType; } protected set { m_GiftType = value; } }
        public string Config { get { Initialize(); return m_Config; } protected set { m_Config = value; } }
        public int ExpireTime { get { Initialize(); return m_ExpireTime; } protected set { m_ExpireTime = value; } }
        public int TriggerSpan { get { Initialize(); return m_TriggerSpan; } protected set { m_TriggerSpan = value; } }
        public bool NoAmountLimit { get { Initialize(); return m_NoAmountLimit; } protected set { m_NoAmountLimit = value; } }

        /// <summary>
        /// The table of the pack's gifts, by its name in Config (as ShopsConfig.GetCategory does).
        /// </summary>
        public GiftPackConfigCategory GetCategory()
        {
            return SingleComponent<ConfigComponent>.Instance.GetCategory<GiftPackConfigCategory>(Config);
        }

        public override bool Initialize()
        {
            if (m_Initialized) return false;
            m_GiftType = QueryString("GiftType");
            m_Config = QueryString("Config");
            m_ExpireTime = QueryInt("ExpireTime");
            m_TriggerSpan = QueryInt("TriggerSpan");
            m_NoAmountLimit = QueryBoolean("NoAmountLimit");
            return base.Initialize();
        }
    }
}
