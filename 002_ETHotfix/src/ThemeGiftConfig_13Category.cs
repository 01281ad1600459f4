/*
 * Registers the ThemeGiftConfig_13 table. ConfigType names the row class and ConfigFile its
 * resource path. EndInit assigns the static Instance only after base.EndInit returns.
 */
using System;
using ETModel;
using LitJson;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class ThemeGiftConfig_13Category : ThemeConfigCategory
    {
        public static ThemeGiftConfig_13Category Instance;
        public override Type ConfigType
        {
            get { return typeof(ThemeGiftConfig_13); }
        }

        public override string ConfigFile
        {
           get{ return "Theme/ThemeGiftConfig_13"; }
        }
    
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
