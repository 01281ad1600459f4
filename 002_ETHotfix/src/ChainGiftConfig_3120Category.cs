/*
 * Declares the category for ChainGiftConfig_3120 rows, read from "Theme/ChainGiftConfig_3120".
 * EndInit runs the base step first, then publishes this object as the static Instance.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class ChainGiftConfig_3120Category : ChainGiftConfigCategory
	{
		public static ChainGiftConfig_3120Category Instance;
		public override Type ConfigType { get => typeof(ChainGiftConfig_3120); }
		public override string ConfigFile { get => "Theme/ChainGiftConfig_3120"; }
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
