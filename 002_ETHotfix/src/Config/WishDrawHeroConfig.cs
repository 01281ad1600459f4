/*
 * Loads the wish hero table and indexes it two levels deep, first by Group and then by No, so
 * GetConfig and Exists answer for one row per pair. OnInitialized builds that index from every
 * row, and EndInit registers the category as Instance.
 */
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The heroes a wish draw theme offers (Theme/WishDrawHeroConfig): by the theme's id (Group)
    /// and the wish's number (No), each with its guarantee count.
    /// </summary>
    [Config(ConfigAttribute.Generated)]
    public class WishDrawHeroConfigCategory : ACategory<WishDrawHeroConfig>
    {
        public static WishDrawHeroConfigCategory Instance;

        private Dictionary<int, Dictionary<int, WishDrawHeroConfig>> m_Groups;

        public override Type ConfigType => typeof(WishDrawHeroConfig);

        public override string ConfigFile => "Theme/WishDrawHeroConfig";

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // A new dictionary rather than a cleared one, so the index holds only the rows of this
            // run; m_Groups stays null until OnInitialized runs.
            m_Groups = new Dictionary<int, Dictionary<int, WishDrawHeroConfig>>();
            foreach (WishDrawHeroConfig config in dict.Values)
                m_Groups.Add(config.Group, config.No, config);
        }

        /// <summary>
        /// True exactly when GetConfig finds a row for the pair, so both methods always agree.
        /// </summary>
        public bool Exists(int group, int no) => GetConfig(group, no) != null;

        /// <summary>
        /// The wish of that theme and number, or null.
        /// </summary>
        public WishDrawHeroConfig GetConfig(int group, int no) => m_Groups.Get(group, no);

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class WishDrawHeroConfig : IConfig
    {
        protected int m_Group;
        protected int m_No;
        protected int m_Hero;
        protected int m_GuradTimes;

        public int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
        public int Hero { get { Initialize(); return m_Hero; } protected set { m_Hero = value; } }
        public int GuradTimes { get { Initialize(); return m_GuradTimes; } protected set { m_GuradTimes = value; } }

        public override bool Initialize()
        {
            // A repeat call returns false without reading the columns again; the first call reads
            // Group, No, Hero and GuradTimes, then returns what base.Initialize returns.
            if (m_Initialized) return false;
            m_Group = QueryInt("Group");
            m_No = QueryInt("No");
            m_Hero = QueryInt("Hero");
            m_GuradTimes = QueryInt("GuradTimes");
            return base.Initialize();
        }
    }
}
