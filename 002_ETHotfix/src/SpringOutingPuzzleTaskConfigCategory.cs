/*
 * Declares the puzzle-task table's row type and "Theme/SpringOutingPuzzleTaskConfig" resource, and
 * publishes the loaded table statically.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class SpringOutingPuzzleTaskConfigCategory: ThemeTaskConfigCategory 
	{
		public static SpringOutingPuzzleTaskConfigCategory Instance;
		
		public override Type ConfigType
        {
            get
            {
                return typeof (SpringOutingPuzzleTaskConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/SpringOutingPuzzleTaskConfig";
            }
        }

		public override void EndInit()
		{
			base.EndInit();
			// Instance is assigned only after base.EndInit returns, so it is null until then.
			Instance = this;
		}
	}
}
