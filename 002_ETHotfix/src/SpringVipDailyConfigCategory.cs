/*
 * Server-side category loading SpringVipDailyConfig rows from "Theme/SpringVipDailyConfig". It
 * publishes the instance as Instance after the base EndInit completes.
 */
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Server)]
	public class SpringVipDailyConfigCategory: ThemeConfigCategory
	{
		public static SpringVipDailyConfigCategory Instance;
		public override System.Type ConfigType { get { return typeof(SpringVipDailyConfig); } }
		public override string ConfigFile { get { return "Theme/SpringVipDailyConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
