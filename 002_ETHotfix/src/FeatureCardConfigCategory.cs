/*
 * Category for FeatureCardConfig rows, loaded from "Activity/FeatureCardConfig". It is exposed
 * through the static Instance once EndInit has run the base step.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public partial class FeatureCardConfigCategory: ACategory< FeatureCardConfig>
	{
		public static FeatureCardConfigCategory Instance;

		public override System.Type ConfigType
		{
			get{ return typeof(FeatureCardConfig); }
		}

		public override string ConfigFile
		{
			get{ return "Activity/FeatureCardConfig";}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
