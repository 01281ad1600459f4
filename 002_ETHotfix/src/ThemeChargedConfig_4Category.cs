/*
 * Declares the category for the fourth charged theme table: it names ThemeChargedConfig_4 as its
 * row type, reads Theme/ThemeChargedConfig_4, and publishes itself as Instance after base.EndInit.
 */
using System;

#pragma warning disable CS1591

namespace ETHotfix
{
    [ETModel.Config(-1073741568)]
    public class ThemeChargedConfig_4Category : ThemeConfigCategory
    {
		public static ThemeChargedConfig_4Category Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof (ThemeChargedConfig_4);
			}
		}

		/// <summary>
		/// 对应的配置文件名称
		/// </summary>
		public override string ConfigFile
		{
			get
			{
				return "Theme/ThemeChargedConfig_4";
			}
		}
		
		public override void EndInit()
		{
		    base.EndInit();
			Instance = this;
		}
    }
}
