/*
 * Registers the TowerCompetitionStepConfig table from "Theme/TowerCompetitionStepConfig" through
 * the RankGroupBonusConfigCategory base.
 */
#pragma warning disable ID0001
namespace ETHotfix
{
	/// <summary>
	/// Unlike the other categories here, this attribute lists only ClientH and Server, with no
	/// ClientM.
	/// </summary>
	[ETModel.Config(AppType.ClientH | AppType.Server)]
    public class TowerCompetitionStepConfigCategory : RankGroupBonusConfigCategory
	{
        public static TowerCompetitionStepConfigCategory Instance;
		public override System.Type ConfigType
		{
		    get
		    {
		        return typeof (TowerCompetitionStepConfig);
		    }
		}

        public override string ConfigFile
        {
            get
            {
                return "Theme/TowerCompetitionStepConfig";
            }
        }

		public override void EndInit()
		{
		    base.EndInit();
            // Instance is set only after base.EndInit completes.
            Instance = this;
		}
	}
}
