/*
 * Table category for SpringOutingVipDailyConfig rows read from the
 * Theme/SpringOutingVipDailyConfig path. EndInit finishes the base step before storing this object
 * in the static Instance, so Instance is assigned only after loading returns; each later EndInit
 * overwrites it.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class SpringOutingVipDailyConfigCategory : ThemeConfigCategory
    {
        public static SpringOutingVipDailyConfigCategory Instance;

        #region Methods
        public override Type ConfigType
        {
            get
            {
                return typeof(SpringOutingVipDailyConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/SpringOutingVipDailyConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
        #endregion Methods
    }
}
