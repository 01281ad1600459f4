using System;

namespace ETHotfix
{
    /// <summary>
    /// The pools a custom gift's slots are filled from (Theme/ThemeGiftCustomPoolConfig), by id.
    /// </summary>
    [Config(ConfigAttribute.Generated)]
    public class ThemeGiftCustomPoolConfigCategory : ACategory<ThemeGiftCustomPoolConfig>
    {
        public static ThemeGiftCustomPoolConfigCategory Instance;

        public override Type ConfigType => typeof(ThemeGiftCustomPoolConfig);

        public override string ConfigFile => "Theme/ThemeGiftCustomPoolConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// A pool: the slot type it fits, the player level and unlock it needs, and its bonus.
    /// </summary>
    public class ThemeGiftCustomPoolConfig : IConfig
    {
        protected int m_Type;
        protected int m_LevelLimit;
        protected int m_UnlockKind;

        public int Type { get { Initialize(); return m_Type; } protected set { m_Type = value; } }
        public int LevelLimit { get { Initialize(); return m_LevelLimit; } protected set { m_LevelLimit = value; } }
        public int UnlockKind { get { Initialize(); return m_UnlockKind; } protected set { m_UnlockKind = value; } }

        public ThemeGiftCustomPoolConfig()
        {
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            if (m_Initialized) return false;
            m_Type = QueryInt("Type");
            m_LevelLimit = QueryInt("LevelLimit");
            m_UnlockKind = QueryInt("UnlockKind");
            return base.Initialize();
        }
    }
}
