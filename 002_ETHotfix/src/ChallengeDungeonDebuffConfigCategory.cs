/*
 * Client-side category for ChallengeDungeonDebuffConfig rows read from
 * "ChallengeDungeonDebuffConfig"; EndInit publishes this instance through the static Instance only
 * after base.EndInit has returned.
 */
using ETModel;
namespace ETHotfix
{
	[Config(AppType.Client)]
	public class ChallengeDungeonDebuffConfigCategory : ACategory<ChallengeDungeonDebuffConfig>
	{
		public static ChallengeDungeonDebuffConfigCategory Instance;
		
		public override System.Type ConfigType
		{
			get { return typeof(ChallengeDungeonDebuffConfig); }
		}

		public override string ConfigFile
		{
			get { return "ChallengeDungeonDebuffConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
