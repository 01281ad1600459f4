/*
 * Registers the table of BossRiseBattleTaskConfig rows. ConfigType names the row class and
 * ConfigFile the resource path, and EndInit publishes this category through the static Instance.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[ETModel.Config(-0x40000000+256)]
	public class BossRiseBattleTaskConfigCategory : ThemeTaskConfigCategory
	{
		public static BossRiseBattleTaskConfigCategory Instance;
		
		public override Type ConfigType
		{
			get { return typeof(BossRiseBattleTaskConfig); }
		}

		public override string ConfigFile
		{
			get { return "Theme/BossRiseBattleTaskConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			// Assigned only after base.EndInit returns, so Instance stays null until the first
			// category finishes its setup.
			Instance = this;
		}
	}
}
