/*
 * Sets up the category that reads GiftPackLevelConfig rows from Giftpack/GiftPackLevelConfig, and
 * exposes it through a static Instance.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]       
	public class GiftPackLevelConfigCategory: GiftPackConfigCategory
	{
	    /// <summary>
	    /// Null before EndInit. It is set only once base.EndInit has finished.
	    /// </summary>
	    public static GiftPackLevelConfigCategory Instance;
		public override Type ConfigType
        {
            get
            {
                return typeof( GiftPackLevelConfig );
            }
        }

        public override string ConfigFile { get { return "Giftpack/GiftPackLevelConfig"; } }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
