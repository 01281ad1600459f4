/*
 * Task table category for SpringPuzzleTaskConfig rows read from the Theme/SpringPuzzleTaskConfig
 * path. EndInit completes the base step before storing this object in the static Instance, which
 * each later EndInit overwrites.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class SpringPuzzleTaskConfigCategory : ThemeTaskConfigCategory
    {
        public static SpringPuzzleTaskConfigCategory Instance;

        #region Methods
        public override Type ConfigType
        {
            get
            {
                return typeof(SpringPuzzleTaskConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/SpringPuzzleTaskConfig";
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
