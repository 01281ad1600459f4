/*
 * Registers a category whose row type is ThemeShopConfig_9003 and whose path is
 * "Theme/ThemeShopConfig_9003", publishing it in the static Instance only after base.EndInit has
 * returned.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;



namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class ThemeShopConfig_9003Category : ThemeConfigCategory
	{
        public static ThemeShopConfig_9003Category Instance;

		public override Type ConfigType
		{
			get { return typeof(ThemeShopConfig_9003); }
		}

		public override string ConfigFile
        {
            get
			{
				return "Theme/ThemeShopConfig_9003";
			}
        }

		public override void EndInit()
		{
		    base.EndInit();

			Instance = this;
		}
	}
}
