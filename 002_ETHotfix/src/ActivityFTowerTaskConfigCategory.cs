/*
 * Registers the FTower task table. It reports ActivityFTowerTaskConfig as its row type and
 * "Activity/ActivityFTowerTaskConfig" as its file, and sets the static Instance only after the
 * base EndInit has run, so it is null before that.
 */
namespace ETHotfix
{
    using System;
    using ETModel;
    
    [ConfigAttribute(-1073741568)]
    public class ActivityFTowerTaskConfigCategory : ActivityTaskConfigCategory
    {
        public static ActivityFTowerTaskConfigCategory Instance;
        
        public override System.Type ConfigType
        {
            get
            {
                return typeof(ActivityFTowerTaskConfig);
            }
        }
        
        public override string ConfigFile
        {
            get
            {
                return "Activity/ActivityFTowerTaskConfig";
            }
        }
        
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
