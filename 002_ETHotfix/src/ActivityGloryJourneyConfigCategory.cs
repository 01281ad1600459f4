/*
 * Registers the glory journey table with "Activity/ActivityGloryJourneyConfig" as its file and
 * ActivityGloryJourneyConfig as its row type. It publishes itself in the static Instance only
 * after the base EndInit finishes, and Instance is null until then.
 */
namespace ETHotfix
{
    using System;
    using ETModel;
    
    [ConfigAttribute(-1073741568)]
    public class ActivityGloryJourneyConfigCategory : ActivityConfigCategory
    {
        public static ActivityGloryJourneyConfigCategory Instance;
        
        public override System.Type ConfigType
        {
            get
            {
                return typeof(ActivityGloryJourneyConfig);
            }
        }
        
        public override string ConfigFile
        {
            get
            {
                return "Activity/ActivityGloryJourneyConfig";
            }
        }
        
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
