/*
 * Registers a second rank-bonus category for the CastleTrainCampChildRankConfigJP file and row
 * type, publishing itself as its own static Instance after EndInit.
 */
using ETModel;

namespace ETHotfix
{
	[Config]
    public class CastleTrainCampChildRankConfigJPCategory : RankBonusConfigCategory
    {
        public override System.Type ConfigType => typeof(CastleTrainCampChildRankConfigJP);

        public static CastleTrainCampChildRankConfigJPCategory Instance;

        public override string ConfigFile => "CastleTrainCampChildRankConfigJP";

        public override void EndInit()
        {
            base.EndInit();
			Instance = this;
        }
	}
}
