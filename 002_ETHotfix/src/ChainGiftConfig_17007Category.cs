/*
 * Registers the theme table "Theme/ChainGiftConfig_17007" as a gift category whose row type is
 * ChainGiftConfig_17007, and stores the category in the static Instance once base.EndInit has
 * completed.
 */
using System;
using ETModel;
using UInt64 = System.UInt64;
using StringBuilder = System.Text.StringBuilder;
namespace ETHotfix
{
    // 这是一个GM录入表
    [ConfigAttribute(-1073741568)]
    public class ChainGiftConfig_17007Category : ChainGiftConfigCategory
    {
        public static ChainGiftConfig_17007Category Instance;

        public override Type ConfigType
        {
            get
            {
                return typeof(ChainGiftConfig_17007);
            }
        }
        public override string ConfigFile
        {
	        get
	        {
		        return "Theme/ChainGiftConfig_17007";
	        }
        }
        
        public override void EndInit()
        {
        	base.EndInit();
            // Assigned after the base end step, so it is null before this category has loaded.
            Instance = this;
        }
    }
}
