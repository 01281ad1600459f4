/*
 * Names the sign row type and the "Theme/SpringOutingSignConfig" resource so the loader can build
 * the table, which Instance then exposes.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class SpringOutingSignConfigCategory: ThemeConfigCategory 
	{
		public static SpringOutingSignConfigCategory Instance;
		
		public override Type ConfigType
        {
            get
            {
                return typeof (SpringOutingSignConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/SpringOutingSignConfig";
            }
        }

		public override void EndInit()
		{
			base.EndInit();
			// Assigned only after base.EndInit returns.
			Instance = this;
		}
	}
}
