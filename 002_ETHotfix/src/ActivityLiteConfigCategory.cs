/*
 * Registers the lite activity table. It reports ActivityLiteConfig as its row type and
 * "Activity/ActivityLiteConfig" as its file, and puts itself in the static Instance only after the
 * base EndInit has run, so Instance is null until then.
 */
namespace ETHotfix
{
    using System;
    using ETModel;
    
    [ConfigAttribute(-1073741568)]
    public class ActivityLiteConfigCategory : ActivityConfigCategory
    {
        public static ActivityLiteConfigCategory Instance;
        
        public override System.Type ConfigType
        {
            get
            {
                return typeof(ActivityLiteConfig);
            }
        }
        
        public override string ConfigFile
        {
            get
            {
                return "Activity/ActivityLiteConfig";
            }
        }
        
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
