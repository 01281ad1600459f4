/*
 * Loads ThemeRegionSurveyTaskConfig rows from Theme/ThemeRegionSurveyTaskConfig and sets Instance
 * to this category after base.EndInit.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config]
	public class ThemeRegionSurveyTaskConfigCategory : ACategory<ThemeRegionSurveyTaskConfig>
	{
		public static ThemeRegionSurveyTaskConfigCategory Instance;
		
		public override Type ConfigType { get { return typeof (ThemeRegionSurveyTaskConfig); } }
		public override string ConfigFile { get { return "Theme/ThemeRegionSurveyTaskConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
