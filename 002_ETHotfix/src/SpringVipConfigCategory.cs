/*
 * Server-side category that loads SpringVipConfig rows from "Theme/SpringVipConfig" and exposes
 * itself through Instance after the base EndInit.
 */
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Server)]
	public class SpringVipConfigCategory: ThemeConfigCategory
	{
		public static SpringVipConfigCategory Instance;
		public override System.Type ConfigType { get { return typeof(SpringVipConfig); } }
		public override string ConfigFile { get { return "Theme/SpringVipConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
