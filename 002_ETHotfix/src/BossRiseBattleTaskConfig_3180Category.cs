/*
 * Points the config loader at the BossRiseBattleTaskConfig_3180 row class and the
 * "Theme/BossRiseBattleTaskConfig_3180" path. After base.EndInit completes, EndInit exposes this
 * category as the static Instance.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[ETModel.Config(-0x40000000+256)]
	public class BossRiseBattleTaskConfig_3180Category : ThemeTaskConfigCategory
	{
		public static BossRiseBattleTaskConfig_3180Category Instance;
		
		public override Type ConfigType
		{
			get { return typeof(BossRiseBattleTaskConfig_3180); }
		}

		public override string ConfigFile
		{
			get { return "Theme/BossRiseBattleTaskConfig_3180"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			// Instance is null until EndInit has run at least once.
			Instance = this;
		}
	}
}
