/*
 * Registers the FTower activity table. It reports ActivityFTowerConfig as its row type and
 * "Activity/ActivityFTowerConfig" as its file, and puts itself in Instance once the base EndInit
 * returns, leaving Instance null until then.
 */
namespace ETHotfix
{
    using System;
    using ETModel;
    
    [ConfigAttribute(-1073741568)]
    public class ActivityFTowerConfigCategory : ActivityConfigCategory
    {
        public static ActivityFTowerConfigCategory Instance;
        
        public override System.Type ConfigType
        {
            get
            {
                return typeof(ActivityFTowerConfig);
            }
        }
        
        public override string ConfigFile
        {
            get
            {
                return "Activity/ActivityFTowerConfig";
            }
        }
        
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
