/*
 * Ties ThemeBossConfig rows to the Theme/ThemeBossConfig file under the ADailyBossConfigCategory
 * base, and stores itself in Instance after base.EndInit.
 */
namespace ETHotfix
{
	[ETModel.Config(ConfigGenerateFlags.Hotfix|ConfigGenerateFlags.Scheme)]
	public class ThemeBossConfigCategory : ADailyBossConfigCategory
	{
		public static ThemeBossConfigCategory Instance;

		public override System.Type ConfigType { get { return typeof(ThemeBossConfig); } }

		public override string ConfigFile { get {  return "Theme/ThemeBossConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
