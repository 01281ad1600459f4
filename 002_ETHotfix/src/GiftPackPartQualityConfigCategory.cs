/*
 * Names GiftPackPartQualityConfig as the row type and Giftpack/GiftPackPartQualityConfig as the
 * source, and publishes the category through a static Instance.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]       
	public class GiftPackPartQualityConfigCategory: GiftPackConfigCategory
	{
	    /// <summary>
	    /// Null until EndInit runs, and assigned only after base.EndInit returns.
	    /// </summary>
	    public static GiftPackPartQualityConfigCategory Instance;
		public override Type ConfigType
        {
            get
            {
                return typeof( GiftPackPartQualityConfig );
            }
        }

        public override string ConfigFile { get { return "Giftpack/GiftPackPartQualityConfig"; } }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
