/*
 * Client category that types its rows as ChainGiftConfig_740 and reads them from
 * "Theme/ChainGiftConfig_740", setting the static Instance after base.EndInit.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Client)]
	public class ChainGiftConfig_740Category : ChainGiftConfigCategory
	{
		public static ChainGiftConfig_740Category Instance;
		
		public override Type ConfigType
		{
			get { return typeof(ChainGiftConfig_740); }
		}

		public override string ConfigFile
		{
			get { return "Theme/ChainGiftConfig_740"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
