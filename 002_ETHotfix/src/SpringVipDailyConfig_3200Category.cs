/*
 * Server-side category for SpringVipDailyConfig_3200 rows loaded from
 * "Theme/SpringVipDailyConfig_3200". Instance becomes this object once the base EndInit has run.
 */
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Server)]
	public class SpringVipDailyConfig_3200Category: ThemeConfigCategory
	{
		public static SpringVipDailyConfig_3200Category Instance;
		public override System.Type ConfigType { get { return typeof(SpringVipDailyConfig_3200); } }
		public override string ConfigFile { get { return "Theme/SpringVipDailyConfig_3200"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
