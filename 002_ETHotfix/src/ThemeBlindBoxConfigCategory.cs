/*
 * Links ThemeBlindBoxConfig rows to the Theme/ThemeBlindBoxConfig file through the
 * ThemeConfigCategory base, and sets the static Instance only after base.EndInit completes.
 */
namespace ETHotfix
{
	[ETModel.Config(ConfigGenerateFlags.Hotfix|ConfigGenerateFlags.Scheme)]
	public class ThemeBlindBoxConfigCategory : ThemeConfigCategory
	{
		public static ThemeBlindBoxConfigCategory Instance;

		public override System.Type ConfigType { get { return typeof(ThemeBlindBoxConfig); } }

		public override string ConfigFile { get {  return "Theme/ThemeBlindBoxConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
