/*
 * Ties SoulBoxScoreConfig rows to the SoulBoxScoreConfig resource and assigns the static Instance
 * once base.EndInit has returned.
 */
using System;
using ETModel;
namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class SoulBoxScoreConfigCategory : ACategory<SoulBoxScoreConfig>
	{
		public static SoulBoxScoreConfigCategory Instance;
		public override Type ConfigType { get{ return typeof(SoulBoxScoreConfig); } }
		public override string ConfigFile { get{ return "SoulBoxScoreConfig"; } }
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
