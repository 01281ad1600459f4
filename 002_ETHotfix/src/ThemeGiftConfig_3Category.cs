/*
 * Registers the ThemeGiftConfig_3 table. ConfigType names the row class and ConfigFile the
 * resource path. EndInit publishes this object as Instance only once base.EndInit has returned.
 */
using System;
using ETModel;
using LitJson;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class ThemeGiftConfig_3Category : ThemeConfigCategory
    {
        public static ThemeGiftConfig_3Category Instance;
        public override Type ConfigType
        {
            get { return typeof(ThemeGiftConfig_3); }
        }

        public override string ConfigFile
        {
           get{ return "Theme/ThemeGiftConfig_3"; }
        }
    
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
