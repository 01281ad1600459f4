/*
 * Describes the table whose rows are GiftPackHeroGainConfig, read from
 * Giftpack/GiftPackHeroGainConfig, and publishes the category through a static Instance.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]       
	public class GiftPackHeroGainConfigCategory: GiftPackConfigCategory
	{
	    /// <summary>
	    /// Stays null until EndInit runs, and is assigned only after base.EndInit returns.
	    /// </summary>
	    public static GiftPackHeroGainConfigCategory Instance;
		public override Type ConfigType
        {
            get
            {
                return typeof( GiftPackHeroGainConfig );
            }
        }

        public override string ConfigFile { get { return "Giftpack/GiftPackHeroGainConfig"; } }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
