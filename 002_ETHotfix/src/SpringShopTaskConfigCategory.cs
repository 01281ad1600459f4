/*
 * Task table category for SpringShopTaskConfig rows read from the Theme/SpringShopTaskConfig path.
 * EndInit completes the base step before storing this object in the static Instance, which each
 * later EndInit overwrites.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class SpringShopTaskConfigCategory : ThemeTaskConfigCategory
    {
        public static SpringShopTaskConfigCategory Instance;

        #region Methods
        public override Type ConfigType
        {
            get
            {
                return typeof(SpringShopTaskConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/SpringShopTaskConfig";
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
