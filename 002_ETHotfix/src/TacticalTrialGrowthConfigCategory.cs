/*
 * Server-side category built on ETModel.ACategory<TacticalTrialGrowthConfig>, bound to
 * "Theme/TacticalTrialGrowthConfig". Instance is set after the base EndInit.
 */
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Server)]
	public class TacticalTrialGrowthConfigCategory: ETModel.ACategory<TacticalTrialGrowthConfig>
	{
		public static TacticalTrialGrowthConfigCategory Instance;
		public override System.Type ConfigType { get { return typeof(TacticalTrialGrowthConfig); } }
		public override string ConfigFile { get { return "Theme/TacticalTrialGrowthConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
