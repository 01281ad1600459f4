/*
 * Names TacticalTrialRewardConfig as the row type and Theme/TacticalTrialRewardConfig as its file,
 * and publishes the category through the static Instance, which stays null until EndInit has run.
 */
namespace ETHotfix
{
	[ETModel.Config(ConfigGenerateFlags.Hotfix|ConfigGenerateFlags.Scheme)]
	public class TacticalTrialRewardConfigCategory : ETModel.ACategory<TacticalTrialRewardConfig>
	{
		public static TacticalTrialRewardConfigCategory Instance;

		public override System.Type ConfigType { get { return typeof(TacticalTrialRewardConfig); } }

		public override string ConfigFile { get {  return "Theme/TacticalTrialRewardConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
