/*
 * Holds the PartExScoreConfig rows loaded from Unit/PartExScoreConfig and exposes the category
 * through Instance once EndInit runs.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute((int)AppType.Client | (int)AppType.Server | (int)AppType.Robot)]
	public class PartExScoreConfigCategory : ACategory<PartExScoreConfig> 
	{
		public static PartExScoreConfigCategory Instance;

		public override System.Type ConfigType => typeof(PartExScoreConfig);
		public override string ConfigFile => "Unit/PartExScoreConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
