/*
 * Names ThemeDailyChargedConfig_07 as the entry type and gives its resource path.
 */
namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class ThemeDailyChargedConfig_07Category : ThemeConfigCategory
	{
		public static ThemeDailyChargedConfig_07Category Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof(ThemeDailyChargedConfig_07);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/ThemeDailyChargedConfig_07";
			}
		}
		public override void EndInit()
		{
			base.EndInit();
			// Instance is published only after base.EndInit returns. A later EndInit call replaces
			// it.
			Instance = this;
		}
	}
}
