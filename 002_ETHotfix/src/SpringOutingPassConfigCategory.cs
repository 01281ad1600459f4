/*
 * Gives the loader the pass row type and the "Theme/SpringOutingPassConfig" resource path, and
 * keeps the finished table in Instance.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class SpringOutingPassConfigCategory: ThemeConfigCategory 
	{
		public static SpringOutingPassConfigCategory Instance;
		
		public override Type ConfigType
        {
            get
            {
                return typeof (SpringOutingPassConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/SpringOutingPassConfig";
            }
        }

		public override void EndInit()
		{
			base.EndInit();
			// Assigned only after the base EndInit has returned.
			Instance = this;
		}
	}
}
