/*
 * Registers the ice snow rank table as a RankGroupBonusConfigCategory whose rows are built as
 * IceSnowDrawRankConfig. The category sets Instance after base.EndInit.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(1073742080)]
	public class IceSnowDrawRankConfigCategory: RankGroupBonusConfigCategory
	{
		public static IceSnowDrawRankConfigCategory Instance;

		public override Type ConfigType => typeof(IceSnowDrawRankConfig);

		public override string ConfigFile => "Theme/IceSnowDrawRankConfig";
		public override void EndInit()
		{
			base.EndInit();

			Instance = this;
		}
	}
}
