/*
 * Binds ThemeCampWarTaskConfig rows to the CampWar/ThemeCampWarTaskConfig file, a different folder
 * from the Theme categories, and sets Instance after base.EndInit.
 */
namespace ETHotfix
{
	[ETModel.Config(ConfigGenerateFlags.Hotfix|ConfigGenerateFlags.Scheme)]
	public class ThemeCampWarTaskConfigCategory : ThemeTaskConfigCategory
	{
		public static ThemeCampWarTaskConfigCategory Instance;

		public override System.Type ConfigType { get { return typeof(ThemeCampWarTaskConfig); } }

		public override string ConfigFile { get {  return "CampWar/ThemeCampWarTaskConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
