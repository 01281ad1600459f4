/*
 * Registers the WildPoarLegion daily rank table on the rank bonus base class. It reports its row
 * type and resource path and publishes itself through the static Instance after base.EndInit
 * returns.
 */
namespace ETHotfix
{
    using System;
    using ETModel;

    [Config(-1073741568)]
    public class WildPoarLegionDailyRankConfigCategory : RankBonusConfigCategory
    {
        public static WildPoarLegionDailyRankConfigCategory Instance;

        public override Type ConfigType
        {
            get { return typeof(WildPoarLegionDailyRankConfig); }
        }

        public override string ConfigFile
        {
            get { return "WildPoarLegionDailyRankConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
