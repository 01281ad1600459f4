/*
 * Describes the table of GiftPacksBonusConfig rows read from Giftpack/GiftPacksBonusConfig. Unlike
 * the other gift-pack categories, it derives directly from ETModel.ACategory rather than from
 * GiftPackConfigCategory.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]       
	public class GiftPacksBonusConfigCategory: ETModel.ACategory<GiftPacksBonusConfig>
	{
	    /// <summary>
	    /// Stays null until EndInit runs, and is assigned only after base.EndInit returns.
	    /// </summary>
	    public static GiftPacksBonusConfigCategory Instance;
		public override Type ConfigType
        {
            get
            {
                return typeof( GiftPacksBonusConfig );
            }
        }

        public override string ConfigFile { get { return "Giftpack/GiftPacksBonusConfig"; } }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
