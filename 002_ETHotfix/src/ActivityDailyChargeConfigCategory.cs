/*
 * Registers a table derived from ActivityConfigCategory whose rows are of type
 * ActivityDailyChargeConfig, loaded from "Activity/ActivityDailyChargeConfig".
 */
using System;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Á¬ÐøÊ®ÈÕ³äÖµ»î¶¯
	/// </summary>
    [ConfigAttribute(-1073741568)]
	public class ActivityDailyChargeConfigCategory: ActivityConfigCategory
    {
		public static ActivityDailyChargeConfigCategory Instance;
        public override Type ConfigType
        {
            get
            {
                return typeof(ActivityDailyChargeConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Activity/ActivityDailyChargeConfig";
            }
        }
            
        #region ProtoEnd
        public override void EndInit()
        {
            base.EndInit();
            // This runs after base.EndInit, so Instance is set only once the table has loaded and
            // stays null before that.
            Instance = this;
        }
        #endregion
    }
}
