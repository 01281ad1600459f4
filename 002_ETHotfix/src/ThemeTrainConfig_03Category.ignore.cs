/*
 * Declares ThemeTrainConfig_03 as the row type and Theme/ThemeTrainConfig_03 as the file for this
 * category.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [ETModel.ConfigAttribute(-1073741568)]
	public class ThemeTrainConfig_03Category : ThemeConfigCategory
	{
		public static ThemeTrainConfig_03Category Instance;
		
		public override System.Type ConfigType
		{
			get { return typeof (ThemeTrainConfig_03); }
		}
		
		public override string ConfigFile
		{
			get { return "Theme/ThemeTrainConfig_03"; }
		}


		/// <summary>
		/// Instance changes only after base.EndInit succeeds, so a failed call leaves the previous
		/// value in place.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
