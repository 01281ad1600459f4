/*
 * Registers a category that ties the ThemeHeroGradeConfig_17039 row type to its resource path and
 * publishes itself as Instance after base.EndInit returns.
 */
namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class ThemeHeroGradeConfig_17039Category : ThemeConfigCategory
	{
		public static ThemeHeroGradeConfig_17039Category Instance;

		public override System.Type ConfigType
		{
			get { return typeof(ThemeHeroGradeConfig_17039); }
		}

		public override string ConfigFile
		{
			get { return "Theme/ThemeHeroGradeConfig_17039"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
