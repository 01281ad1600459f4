/*
 * Category that names its row type and resource path, and publishes itself through the static
 * Instance after base.EndInit.
 */
using ETModel;
using System;
using System.Runtime.CompilerServices;
namespace ETHotfix
{
	[Config(-1073741568)]
	public class ThemeTimeTaskConfig_4Category : ThemeTaskConfigCategory
	{
		public static ThemeTimeTaskConfig_4Category Instance;
	
		public override Type ConfigType
		{
			get
			{
				return typeof (ThemeTimeTaskConfig_4);
			}
		}

        public override string ConfigFile
        {
            get
            {
                return "Theme/ThemeTimeTaskConfig_4";
            }
        }

        /// <summary>
        /// Instance is set only once base.EndInit returns.
        /// </summary>
        public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

}
