/*
 * Sets up the category that loads GiftPackHeroLevelConfig rows from
 * Giftpack/GiftPackHeroLevelConfig, exposing it through a static Instance after loading completes.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]       
	public class GiftPackHeroLevelConfigCategory: GiftPackConfigCategory
	{
	    /// <summary>
	    /// Null before EndInit runs. Each EndInit call assigns it once base.EndInit returns.
	    /// </summary>
	    public static GiftPackHeroLevelConfigCategory Instance;
		public override Type ConfigType
        {
            get
            {
                return typeof( GiftPackHeroLevelConfig );
            }
        }

        public override string ConfigFile { get { return "Giftpack/GiftPackHeroLevelConfig"; } }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}
}
