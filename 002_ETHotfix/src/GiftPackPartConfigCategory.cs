/*
 * Names GiftPackPartConfig as the row type and Giftpack/GiftPackPartConfig as the source for this
 * category, and publishes it through a static Instance.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]       
	public class GiftPackPartConfigCategory: GiftPackConfigCategory
	{
	    /// <summary>
	    /// Stays null until EndInit, and is assigned after base.EndInit returns.
	    /// </summary>
	    public static GiftPackPartConfigCategory Instance;
		public override Type ConfigType
        {
            get
            {
                return typeof( GiftPackPartConfig );
            }
        }

        public override string ConfigFile { get { return "Giftpack/GiftPackPartConfig"; } }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
