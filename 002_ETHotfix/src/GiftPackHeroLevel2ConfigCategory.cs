/*
 * Defines the category for GiftPackHeroLevel2Config rows, loaded from
 * Giftpack/GiftPackHeroLevel2Config, and exposes the loaded category through a static Instance.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]       
	public class GiftPackHeroLevel2ConfigCategory: GiftPackConfigCategory
	{
	    /// <summary>
	    /// Remains null before EndInit. After base.EndInit completes, it holds the most recent
	    /// instance to finish EndInit.
	    /// </summary>
	    public static GiftPackHeroLevel2ConfigCategory Instance;
		public override Type ConfigType
        {
            get
            {
                return typeof( GiftPackHeroLevel2Config );
            }
        }

        public override string ConfigFile { get { return "Giftpack/GiftPackHeroLevel2Config"; } }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
