/*
 * Binds the SpringOutingSurprisePropConfig row type to the "Theme/SpringOutingSurprisePropConfig"
 * resource under the draw-prop category base.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class SpringOutingSurprisePropConfigCategory: ThemeDrawPropConfigCategory 
	{
		public static SpringOutingSurprisePropConfigCategory Instance;
		
		public override Type ConfigType
        {
            get
            {
                return typeof (SpringOutingSurprisePropConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/SpringOutingSurprisePropConfig";
            }
        }

		public override void EndInit()
		{
			base.EndInit();
			// Published only after base.EndInit returns; until some EndInit runs, Instance is
			// null.
			Instance = this;
		}
	}
}
