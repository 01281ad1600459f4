/*
 * Registers the category that loads DiceMap/DiceMapEventConfig as DiceMapEventConfig rows and
 * publishes itself through the static Instance once base.EndInit returns.
 */
namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class DiceMapEventConfigCategory : ETModel.ACategory<DiceMapEventConfig>
	{
		public static DiceMapEventConfigCategory Instance;
		public override System.Type ConfigType
		{
			get
			{
				return typeof(DiceMapEventConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "DiceMap/DiceMapEventConfig";
			}
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
