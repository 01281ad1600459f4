/*
 * Registers the category for a hero shop table variant, naming ThemeHeroShopConfig_17041 as its
 * row type and giving its resource path. It publishes itself as Instance after the base EndInit
 * completes.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config((int)(AppType.AllServer))]
	public class ThemeHeroShopConfig_17041Category : ThemeConfigCategory
	{
		public static ThemeHeroShopConfig_17041Category Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof(ThemeHeroShopConfig_17041);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/ThemeHeroShopConfig_17041";
			}
		}


		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
