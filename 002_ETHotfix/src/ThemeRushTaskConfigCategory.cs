/*
 * Loads ThemeRushTaskConfig rows from Theme/ThemeRushTaskConfig through the task category base and
 * publishes the category as Instance after base.EndInit.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config]
	public class ThemeRushTaskConfigCategory : ThemeTaskConfigCategory
	{
		public static ThemeRushTaskConfigCategory Instance;
		
		public override Type ConfigType { get { return typeof (ThemeRushTaskConfig); } }
		public override string ConfigFile { get { return "Theme/ThemeRushTaskConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
