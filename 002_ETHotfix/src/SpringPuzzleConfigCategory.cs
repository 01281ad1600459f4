/*
 * Table category for SpringPuzzleConfig rows read from the Theme/SpringPuzzleConfig path. EndInit
 * completes the base step before storing this object in the static Instance, which each later
 * EndInit overwrites.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class SpringPuzzleConfigCategory : ThemeConfigCategory
    {
        public static SpringPuzzleConfigCategory Instance;

        #region Methods
        public override Type ConfigType
        {
            get
            {
                return typeof(SpringPuzzleConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/SpringPuzzleConfig";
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
