/*
 * Server-side category built on ETModel.ACategory<TacticalTrialActivityConfig>, reading
 * "Theme/TacticalTrialActivityConfig". It exposes itself as Instance after the base EndInit.
 */
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Server)]
	public class TacticalTrialActivityConfigCategory: ETModel.ACategory<TacticalTrialActivityConfig>
	{
		public static TacticalTrialActivityConfigCategory Instance;
		public override System.Type ConfigType { get { return typeof(TacticalTrialActivityConfig); } }
		public override string ConfigFile { get { return "Theme/TacticalTrialActivityConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
