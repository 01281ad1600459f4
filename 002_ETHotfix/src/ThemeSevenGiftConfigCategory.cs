/*
 * Registers the ThemeSevenGiftConfig row type with the resource path Theme/ThemeSevenGiftConfig,
 * then sets the static Instance once base.EndInit has run.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config]
	public class ThemeSevenGiftConfigCategory : ThemeConfigCategory
	{
		public static ThemeSevenGiftConfigCategory Instance;
		
		public override Type ConfigType { get { return typeof (ThemeSevenGiftConfig); } }
		public override string ConfigFile { get { return "Theme/ThemeSevenGiftConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
