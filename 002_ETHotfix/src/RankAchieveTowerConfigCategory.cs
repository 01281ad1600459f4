/*
 * Registers the lazily loaded achievement table at "Achieve/RankAchieveTowerConfig" and publishes
 * the category through the static Instance once base EndInit finishes.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(AllServerConfig.Share | ConfigAttribute.Lazy)]
	public class RankAchieveTowerConfigCategory: ServerAchieveConfigCategory
	{
		public static RankAchieveTowerConfigCategory Instance; 
		public override System.Type ConfigType => typeof (RankAchieveTowerConfig);
		public override string ConfigFile => "Achieve/RankAchieveTowerConfig";
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
