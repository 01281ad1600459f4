/*
 * Names ChainGiftConfig_730 as the row type with its Theme data path, and publishes the category
 * through the static Instance once base.EndInit returns.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class ChainGiftConfig_730Category : ChainGiftConfigCategory
	{
		public static ChainGiftConfig_730Category Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof (ChainGiftConfig_730);
			}
		}

		public override string ConfigFile
        {
            get
            {
                return "Theme/ChainGiftConfig_730";
            }
        }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
