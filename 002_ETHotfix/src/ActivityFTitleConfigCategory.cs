/*
 * Registers the FTitle activity table. It reports ActivityFTitleConfig as its row type and
 * "Activity/ActivityFTitleConfig" as its file, and puts itself in the static Instance only after
 * the base EndInit has finished, so Instance stays null until then.
 */
namespace ETHotfix
{
    using System;
    using ETModel;
    
    [ConfigAttribute(-1073741568)]
    public class ActivityFTitleConfigCategory : ActivityConfigCategory
    {
        public static ActivityFTitleConfigCategory Instance;
        
        public override System.Type ConfigType
        {
            get
            {
                return typeof(ActivityFTitleConfig);
            }
        }
        
        public override string ConfigFile
        {
            get
            {
                return "Activity/ActivityFTitleConfig";
            }
        }
        
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
