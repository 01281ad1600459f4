/*
 * Registers the grow sprint task table. It reports ActivityGrowSprintTaskConfig as its row type
 * and "Activity/ActivityGrowSprintTaskConfig" as its file, and sets the static Instance after the
 * base EndInit returns, so Instance stays null before that.
 */
namespace ETHotfix
{
    using System;
    using ETModel;
    
    [ConfigAttribute(-1073741568)]
    public class ActivityGrowSprintTaskConfigCategory : ActivityTaskConfigCategory
    {
        public static ActivityGrowSprintTaskConfigCategory Instance;
        
        public override System.Type ConfigType
        {
            get
            {
                return typeof(ActivityGrowSprintTaskConfig);
            }
        }
        
        public override string ConfigFile
        {
            get
            {
                return "Activity/ActivityGrowSprintTaskConfig";
            }
        }
        
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
