/*
 * Ties ThemeRegionSurveyClueConfig to Theme/ThemeRegionSurveyClueConfig and exposes the loaded
 * category as the static Instance once base.EndInit has completed.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config]
	public class ThemeRegionSurveyClueConfigCategory : ACategory<ThemeRegionSurveyClueConfig>
	{
		public static ThemeRegionSurveyClueConfigCategory Instance;
		
		public override Type ConfigType { get { return typeof (ThemeRegionSurveyClueConfig); } }
		public override string ConfigFile { get { return "Theme/ThemeRegionSurveyClueConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
