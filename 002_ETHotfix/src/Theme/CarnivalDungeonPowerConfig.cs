/*
 * Maps a role's power to a starting dungeon difficulty by threshold: each row gives the Level
 * reached once power hits its Power value. The category is published through Instance in EndInit.
 * Rows read their two fields lazily on first access.
 */
using System;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 嘉年华副本的起始难度：角色最高战力（Power）达到的最高一行的难度（Level）。
    /// </summary>
    [Config(-1073741568)]
    public class CarnivalDungeonPowerConfigCategory : ACategory<CarnivalDungeonPowerConfig>
    {
        public static CarnivalDungeonPowerConfigCategory Instance;

        public override Type ConfigType => typeof(CarnivalDungeonPowerConfig);

        public override string ConfigFile => "Theme/CarnivalDungeonPowerConfig";

        /// <summary>
        /// 战力 power 对应的难度；低于所有行为 0。
        /// </summary>
        public int GetPowerToLevel(long power)
        {
            // Scans all rows on each call. With rows at 1000 and 5000, power 4999 gives the 1000
            // row's Level and power 5000 gives the 5000 row's. OrderBy is stable, so among rows
            // with equal Power the last in dict order wins.
            CarnivalDungeonPowerConfig config = dict.Values.Where(c => c.Power <= power).OrderBy(c => c.Power).LastOrDefault();
            return config?.Level ?? 0;
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class CarnivalDungeonPowerConfig : IConfig
    {
        protected long m_Power;
        protected int m_Level;

        public long Power { get { Initialize(); return m_Power; } protected set { m_Power = value; } }
        public int Level { get { Initialize(); return m_Level; } protected set { m_Level = value; } }

        public override bool Initialize()
        {
            if (m_Initialized) return false;
            // Read as a long to match the long power that GetPowerToLevel compares against.
            m_Power = QueryLong("Power");
            m_Level = QueryInt("Level");
            return base.Initialize();
        }
    }
}
