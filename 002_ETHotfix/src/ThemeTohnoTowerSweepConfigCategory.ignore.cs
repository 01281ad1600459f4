/*
 * Declares ThemeTohnoTowerSweepConfig as the row type and Theme/ThemeTohnoTowerSweepConfig as the
 * file for this ThemeConfigCategory.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [ETModel.ConfigAttribute(-1073741568)]
	public class ThemeTohnoTowerSweepConfigCategory : ThemeConfigCategory
	{
		public static ThemeTohnoTowerSweepConfigCategory Instance;
		
		public override System.Type ConfigType
		{
			get { return typeof (ThemeTohnoTowerSweepConfig); }
		}
		
		public override string ConfigFile
		{
			get { return "Theme/ThemeTohnoTowerSweepConfig"; }
		}


		/// <summary>
		/// Instance is set only after base.EndInit returns, so it keeps its earlier value if that
		/// call throws.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
