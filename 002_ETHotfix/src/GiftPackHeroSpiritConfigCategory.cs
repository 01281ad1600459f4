/*
 * Names GiftPackHeroSpiritConfig as the row type and Giftpack/GiftPackHeroSpiritConfig as the
 * source, and exposes the category through a static Instance.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]       
	public class GiftPackHeroSpiritConfigCategory: GiftPackConfigCategory
	{
	    /// <summary>
	    /// Null before EndInit. It is set only after base.EndInit completes.
	    /// </summary>
	    public static GiftPackHeroSpiritConfigCategory Instance;
		public override Type ConfigType
        {
            get
            {
                return typeof( GiftPackHeroSpiritConfig );
            }
        }

        public override string ConfigFile { get { return "Giftpack/GiftPackHeroSpiritConfig"; } }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
