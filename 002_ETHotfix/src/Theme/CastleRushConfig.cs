/*
 * Holds castle rush reward rows, each with a Group and a Weight. GetGroup filters the table for
 * one group and returns a fresh list, and Instance is set in EndInit. Rows read Group and Weight
 * lazily on first access, through the same Initialize guard as the other config rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 冲榜活动使用道具时的奖励池：按活动组（Group）分组，每次按权重（Weight）抽一行发它的奖励。
    /// </summary>
    [Config(-1073741568)]
    public class CastleRushConfigCategory : ACategory<CastleRushConfig>
    {
        public static CastleRushConfigCategory Instance;

        public override Type ConfigType => typeof(CastleRushConfig);

        public override string ConfigFile => "Theme/CastleRushConfig";

        /// <summary>
        /// 活动组 group 的奖励行；没有时为空表。
        /// </summary>
        public List<CastleRushConfig> GetGroup(int group)
        {
            // Builds a new list on each call, in dict order, empty when no row matches. Weights
            // are not applied here and are left to the caller.
            return dict.Values.Where(c => c.Group == group).ToList();
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class CastleRushConfig : IConfig
    {
        protected int m_Group;
        protected int m_Weight;

        public int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public int Weight { get { Initialize(); return m_Weight; } protected set { m_Weight = value; } }

        /// <summary>
        /// Sets the base's m_HasBonus flag at construction, before Initialize reads any field.
        /// </summary>
        public CastleRushConfig() { m_HasBonus = true; }

        public override bool Initialize()
        {
            if (m_Initialized) return false;
            m_Group = QueryInt("Group");
            m_Weight = QueryInt("Weight");
            return base.Initialize();
        }
    }
}
