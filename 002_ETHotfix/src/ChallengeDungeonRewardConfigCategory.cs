/*
 * Client-side category that declares ChallengeDungeonRewardConfig as its row type and
 * "ChallengeDungeonRewardConfig" as its file; EndInit runs the base step before publishing this
 * object as the static Instance.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Client)]
	public class ChallengeDungeonRewardConfigCategory : ACategory<ChallengeDungeonRewardConfig>
	{
		public static ChallengeDungeonRewardConfigCategory Instance;
		
		public override System.Type ConfigType
		{
			get { return typeof(ChallengeDungeonRewardConfig); }
		}

		public override string ConfigFile
		{
			get { return "ChallengeDungeonRewardConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
