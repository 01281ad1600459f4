/*
 * Table category for SpringOutingWishConfig rows read from the Theme/SpringOutingWishConfig path.
 * EndInit completes the base step before storing this object in the static Instance, so Instance
 * is assigned only after that; each later EndInit overwrites it.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class SpringOutingWishConfigCategory : ThemeConfigCategory
    {
        public static SpringOutingWishConfigCategory Instance;

        #region Methods
        public override Type ConfigType
        {
            get
            {
                return typeof(SpringOutingWishConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/SpringOutingWishConfig";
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
