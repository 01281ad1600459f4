/*
 * Registers the FTitle "Stask" task table. It reports ActivityFTitleStaskConfig as its row type
 * and "Activity/ActivityFTitleStaskConfig" as its file, and sets the static Instance after the
 * base EndInit returns, so Instance is null before that.
 */
namespace ETHotfix
{
    using System;
    using ETModel;
    
    [ConfigAttribute(-1073741568)]
    public class ActivityFTitleStaskConfigCategory : ActivityTaskConfigCategory
    {
        public static ActivityFTitleStaskConfigCategory Instance;
        
        public override System.Type ConfigType
        {
            get
            {
                return typeof(ActivityFTitleStaskConfig);
            }
        }
        
        public override string ConfigFile
        {
            get
            {
                return "Activity/ActivityFTitleStaskConfig";
            }
        }
        
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
