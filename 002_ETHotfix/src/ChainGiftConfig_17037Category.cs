/*
 * Binds the ChainGiftConfig_17037 record type to the resource path Theme/ChainGiftConfig_17037.
 * After base EndInit finishes, it exposes the category through the static Instance.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class ChainGiftConfig_17037Category: ChainGiftConfigCategory
	{
		public static ChainGiftConfig_17037Category Instance;

		public override Type ConfigType { get => typeof (ChainGiftConfig_17037);  }
		public override string ConfigFile { get => "Theme/ChainGiftConfig_17037"; }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
