/*
 * Binds the row class BossRiseBattleTaskConfig_2060 to the resource path
 * "Theme/BossRiseBattleTaskConfig_2060". EndInit then exposes this category through the static
 * Instance once the base setup is complete.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[ETModel.Config(-0x40000000+256)]
	public class BossRiseBattleTaskConfig_2060Category : ThemeTaskConfigCategory
	{
		public static BossRiseBattleTaskConfig_2060Category Instance;
		
		public override Type ConfigType
		{
			get { return typeof(BossRiseBattleTaskConfig_2060); }
		}

		public override string ConfigFile
		{
			get { return "Theme/BossRiseBattleTaskConfig_2060"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			// Set after base.EndInit, so Instance keeps its previous value if the base throws.
			Instance = this;
		}
	}
}
