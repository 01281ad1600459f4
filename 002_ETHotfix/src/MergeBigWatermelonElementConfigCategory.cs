/*
 * Registers the category that loads "Theme/MergeBigWatermelonElementConfig" into
 * MergeBigWatermelonElementConfig rows via ETModel.ACategory, and publishes it as Instance once
 * EndInit has run.
 */
namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class MergeBigWatermelonElementConfigCategory : ETModel.ACategory<MergeBigWatermelonElementConfig>
	{
		public static MergeBigWatermelonElementConfigCategory Instance;
		public override System.Type ConfigType => typeof(MergeBigWatermelonElementConfig);
		public override string ConfigFile => "Theme/MergeBigWatermelonElementConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
