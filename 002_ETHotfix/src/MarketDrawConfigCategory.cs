/*
 * Binds MarketDrawConfig rows to the Theme/MarketDrawConfig resource and publishes the category as
 * Instance after base.EndInit returns.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class MarketDrawConfigCategory : ThemeConfigCategory
	{
		public static MarketDrawConfigCategory Instance;

		public override Type ConfigType { get => typeof(MarketDrawConfig); }
		public override string ConfigFile { get => "Theme/MarketDrawConfig"; }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
