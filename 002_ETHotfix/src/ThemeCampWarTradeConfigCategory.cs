/*
 * Names ThemeCampWarTradeConfig as the row type under ThemeConfigCategory with the
 * CampWar/ThemeCampWarTradeConfig file, and publishes itself as Instance after base.EndInit.
 */
namespace ETHotfix
{
	[ETModel.Config(ConfigGenerateFlags.Hotfix|ConfigGenerateFlags.Scheme)]
	public class ThemeCampWarTradeConfigCategory : ThemeConfigCategory
	{
		public static ThemeCampWarTradeConfigCategory Instance;

		public override System.Type ConfigType { get { return typeof(ThemeCampWarTradeConfig); } }

		public override string ConfigFile { get {  return "CampWar/ThemeCampWarTradeConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
