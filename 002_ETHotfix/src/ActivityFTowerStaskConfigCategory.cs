/*
 * Registers the FTower Stask table with "Activity/ActivityFTowerStaskConfig" as its file and
 * ActivityFTowerStaskConfig as its row type. It sets the static Instance after the base EndInit,
 * so Instance stays null before that.
 */
namespace ETHotfix
{
    using System;
    using ETModel;
    
    [ConfigAttribute(-1073741568)]
    public class ActivityFTowerStaskConfigCategory : ActivityTaskConfigCategory
    {
        public static ActivityFTowerStaskConfigCategory Instance;
        
        public override System.Type ConfigType
        {
            get
            {
                return typeof(ActivityFTowerStaskConfig);
            }
        }
        
        public override string ConfigFile
        {
            get
            {
                return "Activity/ActivityFTowerStaskConfig";
            }
        }
        
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
