/*
 * Registers the FTitle task table with "Activity/ActivityFTitleTaskConfig" as its file and
 * ActivityFTitleTaskConfig as its row type. The static Instance is set only after the base EndInit
 * completes, and it stays null before that.
 */
namespace ETHotfix
{
    using System;
    using ETModel;
    
    [ConfigAttribute(-1073741568)]
    public class ActivityFTitleTaskConfigCategory : ActivityTaskConfigCategory
    {
        public static ActivityFTitleTaskConfigCategory Instance;
        
        public override System.Type ConfigType
        {
            get
            {
                return typeof(ActivityFTitleTaskConfig);
            }
        }
        
        public override string ConfigFile
        {
            get
            {
                return "Activity/ActivityFTitleTaskConfig";
            }
        }
        
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
