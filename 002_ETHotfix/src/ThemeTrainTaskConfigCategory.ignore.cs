/*
 * Binds ThemeTrainTaskConfig rows to Theme/ThemeTrainTaskConfig through a ThemeTaskConfigCategory.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [ETModel.ConfigAttribute(-1073741568)]
	public class ThemeTrainTaskConfigCategory : ThemeTaskConfigCategory
	{
		public static ThemeTrainTaskConfigCategory Instance;
		
		public override System.Type ConfigType
		{
			get { return typeof (ThemeTrainTaskConfig); }
		}
		
		public override string ConfigFile
		{
			get { return "Theme/ThemeTrainTaskConfig"; }
		}


		/// <summary>
		/// Instance is assigned after base.EndInit, so if that call throws it keeps its earlier
		/// value.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
