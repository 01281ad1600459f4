/*
 * Table category for SpringOutingVipConfig rows read from the Theme/SpringOutingVipConfig path.
 * EndInit runs the base step first and only then stores this object in the static Instance, so
 * Instance is assigned only after that step returns; each later EndInit overwrites it.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class SpringOutingVipConfigCategory : ThemeConfigCategory
    {
        public static SpringOutingVipConfigCategory Instance;

        #region Methods
        public override Type ConfigType
        {
            get
            {
                return typeof(SpringOutingVipConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/SpringOutingVipConfig";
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
