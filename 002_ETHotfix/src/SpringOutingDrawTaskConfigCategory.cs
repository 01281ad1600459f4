/*
 * Tells the config loader which row type and resource path make up the spring outing draw-task
 * table, and exposes the loaded table statically.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class SpringOutingDrawTaskConfigCategory: ThemeTaskConfigCategory 
	{
		public static SpringOutingDrawTaskConfigCategory Instance;
		
		public override Type ConfigType
        {
            get
            {
                return typeof (SpringOutingDrawTaskConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/SpringOutingDrawTaskConfig";
            }
        }

		public override void EndInit()
		{
			base.EndInit();
			// Instance is assigned only after base.EndInit returns; until the first EndInit it is
			// null.
			Instance = this;
		}
	}
}
