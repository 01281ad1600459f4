/*
 * Serves ThemeBossTaskConfig_3220 rows from the Theme/ThemeBossTaskConfig_3220 file, a separate
 * file from the ThemeBossTaskConfig category's, and sets Instance after base.EndInit.
 */
namespace ETHotfix
{
	[ETModel.Config(ConfigGenerateFlags.Hotfix|ConfigGenerateFlags.Scheme)]
	public class ThemeBossTaskConfig_3220Category : ThemeTaskConfigCategory
	{
		public static ThemeBossTaskConfig_3220Category Instance;

		public override System.Type ConfigType { get { return typeof(ThemeBossTaskConfig_3220); } }

		public override string ConfigFile { get {  return "Theme/ThemeBossTaskConfig_3220"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
