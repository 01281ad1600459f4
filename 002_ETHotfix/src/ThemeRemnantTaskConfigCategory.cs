/*
 * Registers ThemeRemnantTaskConfig under Theme/ThemeRemnantTaskConfig using the
 * ThemeTaskConfigCategory base; Instance is set only after base.EndInit returns.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config]
	public class ThemeRemnantTaskConfigCategory : ThemeTaskConfigCategory
	{
		public static ThemeRemnantTaskConfigCategory Instance;
		
		public override Type ConfigType { get { return typeof (ThemeRemnantTaskConfig); } }
		public override string ConfigFile { get { return "Theme/ThemeRemnantTaskConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
