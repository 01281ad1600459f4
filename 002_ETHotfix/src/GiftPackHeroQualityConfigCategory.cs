/*
 * Defines the category for GiftPackHeroQualityConfig rows, read from
 * Giftpack/GiftPackHeroQualityConfig, and publishes the category through a static Instance.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]       
	public class GiftPackHeroQualityConfigCategory: GiftPackConfigCategory
	{
	    /// <summary>
	    /// Stays null until EndInit runs, and is assigned only after base.EndInit returns.
	    /// </summary>
	    public static GiftPackHeroQualityConfigCategory Instance;
		public override Type ConfigType
        {
            get
            {
                return typeof( GiftPackHeroQualityConfig );
            }
        }

        public override string ConfigFile { get { return "Giftpack/GiftPackHeroQualityConfig"; } }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
