/*
 * Names the house-task row type and its "Theme/SpringOutingHouseTaskConfig" resource so the loader
 * can build this table.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class SpringOutingHouseTaskConfigCategory: ThemeTaskConfigCategory 
	{
		public static SpringOutingHouseTaskConfigCategory Instance;
		
		public override Type ConfigType
        {
            get
            {
                return typeof (SpringOutingHouseTaskConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/SpringOutingHouseTaskConfig";
            }
        }

		public override void EndInit()
		{
			base.EndInit();
			// Published after base.EndInit, so Instance is null until a category object has been
			// through EndInit.
			Instance = this;
		}
	}
}
