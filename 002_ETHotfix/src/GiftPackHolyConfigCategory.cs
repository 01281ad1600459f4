/*
 * Describes the category of GiftPackHolyConfig rows loaded from Giftpack/GiftPackHolyConfig, and
 * publishes it through a static Instance.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]       
	public class GiftPackHolyConfigCategory: GiftPackConfigCategory
	{
	    /// <summary>
	    /// Null until EndInit runs. It is assigned after base.EndInit returns.
	    /// </summary>
	    public static GiftPackHolyConfigCategory Instance;
		public override Type ConfigType
        {
            get
            {
                return typeof( GiftPackHolyConfig );
            }
        }

        public override string ConfigFile { get { return "Giftpack/GiftPackHolyConfig"; } }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
