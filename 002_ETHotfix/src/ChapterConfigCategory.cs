/*
 * Client category whose rows are ChapterConfig, read from "Chapters/ChapterConfig"; EndInit sets
 * the static Instance once the base EndInit has completed.
 */
using ETModel;
namespace ETHotfix
{
	[Config(AppType.Client)]
	public class ChapterConfigCategory : ACategory<ChapterConfig>
	{
		public static ChapterConfigCategory Instance;
		
		public override System.Type ConfigType
		{
			get { return typeof(ChapterConfig); }
		}

		public override string ConfigFile
		{
			get { return "Chapters/ChapterConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
