/*
 * Loads the hero favour table: the category registers itself as Instance when EndInit runs, and
 * each row reads its HeroList column the first time the getter calls Initialize.
 */
using System;

namespace ETHotfix
{
    /// <summary>
    /// The heroes a hero-grade theme group lets the player favour (Theme/ThemeHeroFavorConfig), by
    /// the theme's group id.
    /// </summary>
    [Config(ConfigAttribute.Generated)]
    public class ThemeHeroFavorConfigCategory : ACategory<ThemeHeroFavorConfig>
    {
        public static ThemeHeroFavorConfigCategory Instance;

        public override Type ConfigType => typeof(ThemeHeroFavorConfig);

        public override string ConfigFile => "Theme/ThemeHeroFavorConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class ThemeHeroFavorConfig : IConfig
    {
        protected int[] m_HeroList;

        public int[] HeroList { get { Initialize(); return m_HeroList; } protected set { m_HeroList = value; } }

        public override bool Initialize()
        {
            // Once the row is initialized, this returns false without parsing HeroList again; only
            // the first call reads the column and returns what base.Initialize returns.
            if (m_Initialized) return false;
            m_HeroList = QueryIntArrayS("HeroList");
            return base.Initialize();
        }
    }
}
