/*
 * Names TeamTagConfig as both the row type and the file, which, unlike the Theme categories, has
 * no folder prefix. Instance stays null until EndInit has run.
 */
namespace ETHotfix
{
	[ETModel.Config(ConfigGenerateFlags.Hotfix|ConfigGenerateFlags.Scheme)]
	public class TeamTagConfigCategory : ETModel.ACategory<TeamTagConfig>
	{
		public static TeamTagConfigCategory Instance;

		public override System.Type ConfigType { get { return typeof(TeamTagConfig); } }

		public override string ConfigFile { get {  return "TeamTagConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
