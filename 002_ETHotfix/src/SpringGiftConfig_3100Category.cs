/*
 * Uses the same ThemeConfigCategory pattern for the SpringGiftConfig_3100 row type and its file
 * under Theme. It sets Instance once base.EndInit has finished.
 */
using System;
using ETModel;
namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class SpringGiftConfig_3100Category : ThemeConfigCategory
	{
		public static SpringGiftConfig_3100Category Instance;
		public override Type ConfigType { get{ return typeof(SpringGiftConfig_3100); } }
		public override string ConfigFile { get{ return "Theme/SpringGiftConfig_3100"; } }
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
