/*
 * Table category for SpringPassConfig rows read from the Theme/SpringPassConfig path. EndInit
 * completes the base step before storing this object in the static Instance, which each later
 * EndInit overwrites.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class SpringPassConfigCategory : ThemeConfigCategory
    {
        public static SpringPassConfigCategory Instance;

        #region Methods
        public override Type ConfigType
        {
            get
            {
                return typeof(SpringPassConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/SpringPassConfig";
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
