/*
 * Names CarnivalHeroConfig_1100 as the row type and "Theme/CarnivalHeroConfig_1100" as the config
 * file. EndInit finishes the base step before storing this object in the static Instance.
 */
using ETModel;
using System;
using System.Xml.Serialization;


// 配置 CarnivalHero_活动嘉年华主题;1100 , 
namespace ETHotfix
{
    [ConfigAttribute(-1073741568)]
    public class CarnivalHeroConfig_1100Category : ThemeConfigCategory
    {
		public static CarnivalHeroConfig_1100Category Instance;
		
        public override Type ConfigType => typeof (CarnivalHeroConfig_1100);

		public override string ConfigFile => "Theme/CarnivalHeroConfig_1100";

		public override void EndInit()
        {
            base.EndInit();
			CarnivalHeroConfig_1100Category.Instance = this;
        }
	}
}
