/*
 * Category for FeatureRightConfig rows, read from "Activity/FeatureRightConfig". EndInit finishes
 * the base work first, then stores this object in the static Instance.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public partial class FeatureRightConfigCategory: ACategory< FeatureRightConfig>
	{
		public static FeatureRightConfigCategory Instance;

		public override System.Type ConfigType
		{
			get{ return typeof(FeatureRightConfig); }
		}

		public override string ConfigFile
		{
			get{ return "Activity/FeatureRightConfig";}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
