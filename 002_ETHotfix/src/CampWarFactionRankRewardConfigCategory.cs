/*
 * Links the CampWarFactionRankRewardConfig row class to "CampWar/CampWarFactionRankRewardConfig".
 * EndInit makes this category reachable through the static Instance once base.EndInit has
 * returned.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[ETModel.Config(-0x40000000+256)]
	public class CampWarFactionRankRewardConfigCategory : RankBonusConfigCategory
	{
		public static CampWarFactionRankRewardConfigCategory Instance;
		
		public override Type ConfigType
		{
			get { return typeof(CampWarFactionRankRewardConfig); }
		}

		public override string ConfigFile
		{
			get { return "CampWar/CampWarFactionRankRewardConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
