/*
 * Registers the ThemeGiftConfig_155 table. ConfigType names the row class and ConfigFile its
 * resource path. EndInit sets the static Instance only once base.EndInit has returned.
 */
using System;
using ETModel;
using LitJson;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class ThemeGiftConfig_155Category : ThemeConfigCategory
    {
        public static ThemeGiftConfig_155Category Instance;
        public override Type ConfigType
        {
            get { return typeof(ThemeGiftConfig_155); }
        }

        public override string ConfigFile
        {
           get{ return "Theme/ThemeGiftConfig_155"; }
        }
    
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
