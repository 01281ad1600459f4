/*
 * Links the shop row type to the "Theme/SpringOutingShopConfig" resource and makes the loaded
 * table available through Instance.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class SpringOutingShopConfigCategory: ThemeConfigCategory 
	{
		public static SpringOutingShopConfigCategory Instance;
		
		public override Type ConfigType
        {
            get
            {
                return typeof (SpringOutingShopConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/SpringOutingShopConfig";
            }
        }

		public override void EndInit()
		{
			base.EndInit();
			// Set after the base EndInit completes.
			Instance = this;
		}
	}
}
