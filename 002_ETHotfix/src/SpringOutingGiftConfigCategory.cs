/*
 * Binds the gift row type to the "Theme/SpringOutingGiftConfig" resource and publishes the loaded
 * table through the static Instance field.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class SpringOutingGiftConfigCategory: ThemeConfigCategory 
	{
		public static SpringOutingGiftConfigCategory Instance;
		
		public override Type ConfigType
        {
            get
            {
                return typeof (SpringOutingGiftConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/SpringOutingGiftConfig";
            }
        }

		public override void EndInit()
		{
			base.EndInit();
			// Runs after the base finishes EndInit; a later EndInit on another category object
			// replaces the reference.
			Instance = this;
		}
	}
}
