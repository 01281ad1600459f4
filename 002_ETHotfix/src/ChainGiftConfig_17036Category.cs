/*
 * Registers the category for the Theme/ChainGiftConfig_17036 table, names ChainGiftConfig_17036 as
 * its row class, and stores itself in the static Instance after base.EndInit completes.
 */
using ETModel;
using System;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class ChainGiftConfig_17036Category : ChainGiftConfigCategory
	{
		public static ChainGiftConfig_17036Category Instance;

		public override Type ConfigType
		{
	        get { return typeof (ChainGiftConfig_17036); }
	    }

		public override string ConfigFile
		{
	        get { return "Theme/ChainGiftConfig_17036"; }
	    }

		public override void EndInit()
		{
			base.EndInit();

			ChainGiftConfig_17036Category.Instance = this;
		}
	}
}
