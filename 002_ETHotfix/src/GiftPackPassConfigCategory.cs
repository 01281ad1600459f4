/*
 * Describes the category of GiftPackPassConfig rows loaded from Giftpack/GiftPackPassConfig, and
 * exposes it through a static Instance.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]       
	public class GiftPackPassConfigCategory: GiftPackConfigCategory
	{
	    /// <summary>
	    /// Null before EndInit. It is set once base.EndInit has finished.
	    /// </summary>
	    public static GiftPackPassConfigCategory Instance;
		public override Type ConfigType
        {
            get
            {
                return typeof( GiftPackPassConfig );
            }
        }

        public override string ConfigFile { get { return "Giftpack/GiftPackPassConfig"; } }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
