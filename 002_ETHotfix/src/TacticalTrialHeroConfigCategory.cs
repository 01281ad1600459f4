/*
 * Server-side category built on ETModel.ACategory<TacticalTrialHeroConfig>, reading
 * "Theme/TacticalTrialHeroConfig". It publishes itself as Instance after the base EndInit.
 */
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Server)]
	public class TacticalTrialHeroConfigCategory: ETModel.ACategory<TacticalTrialHeroConfig>
	{
		public static TacticalTrialHeroConfigCategory Instance;
		public override System.Type ConfigType { get { return typeof(TacticalTrialHeroConfig); } }
		public override string ConfigFile { get { return "Theme/TacticalTrialHeroConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
