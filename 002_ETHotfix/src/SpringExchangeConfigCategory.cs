/*
 * Loads SpringExchangeConfig rows from Theme/SpringExchangeConfig as a ThemeConfigCategory. It
 * publishes itself through Instance after base.EndInit.
 */
using System;
using ETModel;
namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class SpringExchangeConfigCategory : ThemeConfigCategory
	{
		public static SpringExchangeConfigCategory Instance;
		public override Type ConfigType { get{ return typeof(SpringExchangeConfig); } }
		public override string ConfigFile { get{ return "Theme/SpringExchangeConfig"; } }
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
