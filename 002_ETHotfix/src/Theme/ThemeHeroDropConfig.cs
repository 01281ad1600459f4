/*
 * Loads the hero drop table and serves one theme's rows keyed by hero id. Each row reads its
 * Group, UnitId and Weight columns through Initialize the first time any property is read. The
 * category publishes itself as Instance in EndInit, so Instance stays unset until loading has
 * finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 新英雄活动里上阵英雄（UnitId）带来的掉落概率（Weight），按活动（Group 为活动编号）分组。
    /// </summary>
    [Config(-1073741568)]
    public class ThemeHeroDropConfigCategory : ACategory<ThemeHeroDropConfig>
    {
        public static ThemeHeroDropConfigCategory Instance;

        public override Type ConfigType => typeof(ThemeHeroDropConfig);

        public override string ConfigFile => "Theme/ThemeHeroDropConfig";

        /// <summary>
        /// 活动的掉落行，按英雄编号；活动没有行为 null。
        /// </summary>
        public Dictionary<int, ThemeHeroDropConfig> GetGroups(Theme theme)
        {
            // ToDictionary throws if one theme has two rows with the same UnitId.
            Dictionary<int, ThemeHeroDropConfig> group = dict.Values.Where(c => c.Group == theme.ID).ToDictionary(c => c.UnitId);
            // An empty result becomes null, so callers must test for null rather than for Count.
            return group.Count > 0 ? group : null;
        }

        public override void EndInit()
        {
            base.EndInit();
            // Instance is set only after base.EndInit has run.
            Instance = this;
        }
    }

    public class ThemeHeroDropConfig : IConfig
    {
        protected int m_Group;
        protected int m_UnitId;
        protected int m_Weight;

        public int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public int UnitId { get { Initialize(); return m_UnitId; } protected set { m_UnitId = value; } }
        public int Weight { get { Initialize(); return m_Weight; } protected set { m_Weight = value; } }

        public override bool Initialize()
        {
            // Every getter calls this method. After the first run it returns false at once, so
            // each row reads its columns only once.
            if (m_Initialized) return false;
            m_Group = QueryInt("Group");
            m_UnitId = QueryInt("UnitId");
            m_Weight = QueryInt("Weight");
            return base.Initialize();
        }
    }
}
