/*
 * Links ThemeBossRankConfig rows to the Theme/ThemeBossRankConfig file through
 * RankGroupBonusConfigCategory. Its attribute alone among these categories adds the
 * IgnoreUnreference flag, and Instance is set after base.EndInit.
 */
namespace ETHotfix
{
	[ETModel.Config(ConfigGenerateFlags.Hotfix|ConfigGenerateFlags.Scheme|ConfigGenerateFlags.IgnoreUnreference)]
	public class ThemeBossRankConfigCategory : RankGroupBonusConfigCategory
	{
		public static ThemeBossRankConfigCategory Instance;

		public override System.Type ConfigType { get { return typeof(ThemeBossRankConfig); } }

		public override string ConfigFile { get {  return "Theme/ThemeBossRankConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
