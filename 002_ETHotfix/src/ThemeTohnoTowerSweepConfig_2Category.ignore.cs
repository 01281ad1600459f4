/*
 * Makes ThemeTohnoTowerSweepConfig_2 the row type and Theme/ThemeTohnoTowerSweepConfig_2 the file
 * of this category.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [ETModel.ConfigAttribute(-1073741568)]
	public class ThemeTohnoTowerSweepConfig_2Category : ThemeConfigCategory
	{
		public static ThemeTohnoTowerSweepConfig_2Category Instance;
		
		public override System.Type ConfigType
		{
			get { return typeof (ThemeTohnoTowerSweepConfig_2); }
		}
		
		public override string ConfigFile
		{
			get { return "Theme/ThemeTohnoTowerSweepConfig_2"; }
		}


		/// <summary>
		/// Publishes the category only after base.EndInit completes; a throwing base call leaves
		/// Instance unchanged.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
