/*
 * Server-side category bound to SpringVipConfig_3200 rows in "Theme/SpringVipConfig_3200". It sets
 * Instance only once the base EndInit has run.
 */
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Server)]
	public class SpringVipConfig_3200Category: ThemeConfigCategory
	{
		public static SpringVipConfig_3200Category Instance;
		public override System.Type ConfigType { get { return typeof(SpringVipConfig_3200); } }
		public override string ConfigFile { get { return "Theme/SpringVipConfig_3200"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
