/*
 * Splits the display table by unit type once after loading into one boss row and lists of castle
 * and turret rows. Callers then get the boss row directly, or a random castle or turret row.
 * EndInit sets Instance.
 */
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.All)]
    public class LegionBossDisplayConfigCategory : ACategory<LegionBossDisplayConfig>
    {
        /// <summary>
        /// Holds one boss row. If several rows have the Boss type, the last one visited is kept.
        /// </summary>
        private LegionBossDisplayConfig m_BossCfg;
        private List<LegionBossDisplayConfig> m_CastleList;
        private List<LegionBossDisplayConfig> m_TurretList;
        public static LegionBossDisplayConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_CastleList = new List<LegionBossDisplayConfig>();
            m_TurretList = new List<LegionBossDisplayConfig>();
            dict.Foreach(key =>
            {
                // The type is compared against Boss, Castle and Turret in turn, and a row that
                // matches none of them is skipped.
                var type = (LegionBossShowUnitType)dict[key].Type;
                if (type == LegionBossShowUnitType.Boss)
                {
                    m_BossCfg = dict[key];
                }
                else if (type == LegionBossShowUnitType.Castle)
                {
                    m_CastleList.Add(dict[key]);
                }
                else if (type == LegionBossShowUnitType.Turret)
                {
                    m_TurretList.Add(dict[key]);
                }
            });
        }


        public LegionBossDisplayConfig GetBossCfg()
        {
            // Returns null when no row had the Boss type.
            return m_BossCfg;
        }

        public LegionBossDisplayConfig GetRandomCastleCfg()
        {
            // Picks from the castle list built in OnInitialized, and the turret method below does
            // the same with its own list.
            return RandomX.I.SelectItem(m_CastleList);
        }

        public LegionBossDisplayConfig GetRandomTurretCfg()
        {
            return RandomX.I.SelectItem(m_TurretList);
        }

        public override System.Type ConfigType
        {
            get { return typeof(LegionBossDisplayConfig); }
        }

        public override string ConfigFile
        {
            get
            {
                return "Legion/LegionBossDisplayConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
