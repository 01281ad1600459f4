/*
 * Binds the ZoneDanRankBonusConfig row type to the ZoneDanRankBonusConfig table and, once the base
 * EndInit has returned, publishes this category through the static Instance field.
 */
using ETModel;
using System;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class ZoneDanRankBonusConfigCategory : RankBonusConfigCategory
	{
		public static ZoneDanRankBonusConfigCategory Instance;

		public override Type ConfigType => typeof(ZoneDanRankBonusConfig);

        public override string ConfigFile => "ZoneDanRankBonusConfig";

        public override void EndInit()
		{
			base.EndInit();
			ZoneDanRankBonusConfigCategory.Instance = this;
		}
	}
}
