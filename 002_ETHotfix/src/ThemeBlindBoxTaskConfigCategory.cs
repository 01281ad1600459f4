/*
 * Supplies the row type and the Theme/ThemeBlindBoxTaskConfig file to ThemeTaskConfigCategory,
 * then exposes itself as Instance once base.EndInit has returned.
 */
namespace ETHotfix
{
	[ETModel.Config(ConfigGenerateFlags.Hotfix|ConfigGenerateFlags.Scheme)]
	public class ThemeBlindBoxTaskConfigCategory : ThemeTaskConfigCategory
	{
		public static ThemeBlindBoxTaskConfigCategory Instance;

		public override System.Type ConfigType { get { return typeof(ThemeBlindBoxTaskConfig); } }

		public override string ConfigFile { get {  return "Theme/ThemeBlindBoxTaskConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
