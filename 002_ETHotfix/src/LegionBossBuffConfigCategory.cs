/*
 * Loads the boss buff table and lets callers pick one row at random. EndInit sets Instance.
 */
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.All)]
    public class LegionBossBuffConfigCategory : ACategory<LegionBossBuffConfig>
    {
        public static LegionBossBuffConfigCategory Instance;

        public LegionBossBuffConfig GetRandomCfg()
        {
            // Copies dict.Values into a new list on every call and passes it to
            // RandomX.I.SelectItem, so any loaded row can be picked and the dictionary itself is
            // not handed out.
            return RandomX.I.SelectItem(new List<LegionBossBuffConfig>(dict.Values));
        }

        public override System.Type ConfigType
        {
            get { return typeof(LegionBossBuffConfig); }
        }

        public override string ConfigFile
        {
            get
            {
                return "Legion/LegionBossBuffConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
