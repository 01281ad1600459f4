/*
 * Names ThemeTrainConfig_02 as the row type and Theme/ThemeTrainConfig_02 as the file of this
 * category.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [ETModel.ConfigAttribute(-1073741568)]
	public class ThemeTrainConfig_02Category : ThemeConfigCategory
	{
		public static ThemeTrainConfig_02Category Instance;
		
		public override System.Type ConfigType
		{
			get { return typeof (ThemeTrainConfig_02); }
		}
		
		public override string ConfigFile
		{
			get { return "Theme/ThemeTrainConfig_02"; }
		}


		/// <summary>
		/// Instance is assigned only once base.EndInit has returned without throwing.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
