/*
 * Registers the maze activity table. It reports ActivityMazeConfig as its row type and
 * "Activity/ActivityMazeConfig" as its file, and puts itself in the static Instance once the base
 * EndInit returns, leaving Instance null before that.
 */
namespace ETHotfix
{
    using System;
    using ETModel;
    
    [ConfigAttribute(-1073741568)]
    public class ActivityMazeConfigCategory : ActivityConfigCategory
    {
        public static ActivityMazeConfigCategory Instance;
        
        public override System.Type ConfigType
        {
            get
            {
                return typeof(ActivityMazeConfig);
            }
        }
        
        public override string ConfigFile
        {
            get
            {
                return "Activity/ActivityMazeConfig";
            }
        }
        
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
