/*
 * Connects ThemeBossTaskConfig rows with the Theme/ThemeBossTaskConfig file under
 * ThemeTaskConfigCategory, and assigns the static Instance once base.EndInit returns.
 */
namespace ETHotfix
{
	[ETModel.Config(ConfigGenerateFlags.Hotfix|ConfigGenerateFlags.Scheme)]
	public class ThemeBossTaskConfigCategory : ThemeTaskConfigCategory
	{
		public static ThemeBossTaskConfigCategory Instance;

		public override System.Type ConfigType { get { return typeof(ThemeBossTaskConfig); } }

		public override string ConfigFile { get {  return "Theme/ThemeBossTaskConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
