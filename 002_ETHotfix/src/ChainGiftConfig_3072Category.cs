/*
 * Declares the category for ChainGiftConfig_3072 rows, read from "Theme/ChainGiftConfig_3072".
 * EndInit runs the base step first, then publishes this object as the static Instance.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class ChainGiftConfig_3072Category : ChainGiftConfigCategory
	{
		public static ChainGiftConfig_3072Category Instance;
		public override Type ConfigType { get => typeof(ChainGiftConfig_3072); }
		public override string ConfigFile { get => "Theme/ChainGiftConfig_3072"; }
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
