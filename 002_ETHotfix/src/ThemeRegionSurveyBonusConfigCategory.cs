/*
 * Loads ThemeRegionSurveyBonusConfig rows from Theme/ThemeRegionSurveyBonusConfig through the
 * generic ACategory base and publishes the category as Instance after base.EndInit.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config]
	public class ThemeRegionSurveyBonusConfigCategory : ACategory<ThemeRegionSurveyBonusConfig>
	{
		public static ThemeRegionSurveyBonusConfigCategory Instance;
		
		public override Type ConfigType { get { return typeof (ThemeRegionSurveyBonusConfig); } }
		public override string ConfigFile { get { return "Theme/ThemeRegionSurveyBonusConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
