/*
 * Client category binding ChapterRewardConfig rows to "ChapterRewardConfig"; Instance is assigned
 * only after base.EndInit returns, so it stays unset if that call throws.
 */
using System;
using ETModel;
namespace ETHotfix
{
	[Config(AppType.Client)]
	public class ChapterRewardConfigCategory : ACategory<ChapterRewardConfig>
	{
		public static ChapterRewardConfigCategory Instance;
		
		public override System.Type ConfigType
		{
			get { return typeof(ChapterRewardConfig); }
		}

		public override string ConfigFile
		{
			get { return "ChapterRewardConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
