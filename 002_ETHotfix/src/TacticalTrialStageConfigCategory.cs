/*
 * Points at the Theme/TacticalTrialStageConfig file for rows of type TacticalTrialStageConfig, and
 * stores itself in the static Instance only after base.EndInit returns.
 */
namespace ETHotfix
{
	[ETModel.Config(ConfigGenerateFlags.Hotfix|ConfigGenerateFlags.Scheme)]
	public class TacticalTrialStageConfigCategory : ETModel.ACategory<TacticalTrialStageConfig>
	{
		public static TacticalTrialStageConfigCategory Instance;

		public override System.Type ConfigType { get { return typeof(TacticalTrialStageConfig); } }

		public override string ConfigFile { get {  return "Theme/TacticalTrialStageConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
