/*
 * Loads SpringGiftConfig rows from Theme/SpringGiftConfig as a ThemeConfigCategory. It sets the
 * static Instance once base.EndInit has returned.
 */
using System;
using ETModel;
namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class SpringGiftConfigCategory : ThemeConfigCategory
	{
		public static SpringGiftConfigCategory Instance;
		public override Type ConfigType { get{ return typeof(SpringGiftConfig); } }
		public override string ConfigFile { get{ return "Theme/SpringGiftConfig"; } }
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
