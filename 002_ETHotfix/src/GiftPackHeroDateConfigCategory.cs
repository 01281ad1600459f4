/*
 * Registers the hero-dated gift pack category, whose row type is GiftPackHeroDateConfig and whose
 * path is "Giftpack/GiftPackHeroDateConfig". It sets the static Instance after base.EndInit.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(ETModel.ConfigType.AppendAll)]
    public class GiftPackHeroDateConfigCategory : GiftPackConfigCategory
    {
		public static GiftPackHeroDateConfigCategory Instance;
		public override System.Type ConfigType
		{
			get { return typeof(GiftPackHeroDateConfig); }
		}
		public override string ConfigFile
		{
			get { return "Giftpack/GiftPackHeroDateConfig"; }
		}

        public override void EndInit() 
        {
			base.EndInit();
			Instance = this;
		}			
	}
}
