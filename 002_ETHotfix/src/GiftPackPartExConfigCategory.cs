/*
 * Defines the category for GiftPackPartExConfig rows, read from Giftpack/GiftPackPartExConfig, and
 * exposes it through a static Instance.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]       
	public class GiftPackPartExConfigCategory: GiftPackConfigCategory
	{
	    /// <summary>
	    /// Null before EndInit. It is set only after base.EndInit completes.
	    /// </summary>
	    public static GiftPackPartExConfigCategory Instance;
		public override Type ConfigType
        {
            get
            {
                return typeof( GiftPackPartExConfig );
            }
        }

        public override string ConfigFile { get { return "Giftpack/GiftPackPartExConfig"; } }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
