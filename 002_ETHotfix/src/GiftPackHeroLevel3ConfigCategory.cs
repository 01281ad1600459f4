/*
 * Names the row type GiftPackHeroLevel3Config and the source Giftpack/GiftPackHeroLevel3Config for
 * this category, and publishes it through a static Instance.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]       
	public class GiftPackHeroLevel3ConfigCategory: GiftPackConfigCategory
	{
	    /// <summary>
	    /// Null until EndInit. It is set only after base.EndInit has finished.
	    /// </summary>
	    public static GiftPackHeroLevel3ConfigCategory Instance;
		public override Type ConfigType
        {
            get
            {
                return typeof( GiftPackHeroLevel3Config );
            }
        }

        public override string ConfigFile { get { return "Giftpack/GiftPackHeroLevel3Config"; } }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
