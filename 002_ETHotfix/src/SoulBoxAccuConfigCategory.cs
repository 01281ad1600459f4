/*
 * Ties SoulBoxAccuConfig rows to the SoulBoxAccuConfig resource and assigns the static Instance
 * once base.EndInit has returned.
 */
using System;
using ETModel;
namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class SoulBoxAccuConfigCategory : ACategory<SoulBoxAccuConfig>
	{
		public static SoulBoxAccuConfigCategory Instance;
		public override Type ConfigType { get{ return typeof(SoulBoxAccuConfig); } }
		public override string ConfigFile { get{ return "SoulBoxAccuConfig"; } }
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
