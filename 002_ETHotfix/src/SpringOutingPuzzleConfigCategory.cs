/*
 * Maps the puzzle table to its row type and the "Theme/SpringOutingPuzzleConfig" resource, and
 * exposes it through Instance.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class SpringOutingPuzzleConfigCategory: ThemeConfigCategory 
	{
		public static SpringOutingPuzzleConfigCategory Instance;
		
		public override Type ConfigType
        {
            get
            {
                return typeof (SpringOutingPuzzleConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/SpringOutingPuzzleConfig";
            }
        }

		public override void EndInit()
		{
			base.EndInit();
			// Set once base.EndInit has finished; null before any EndInit.
			Instance = this;
		}
	}
}
