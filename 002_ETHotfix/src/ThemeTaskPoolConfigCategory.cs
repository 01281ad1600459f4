/*
 * Registers the Theme/ThemeTaskPoolConfig table for ThemeTaskPoolConfig rows and exposes it
 * through the static Instance, which is set after base.EndInit.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class ThemeTaskPoolConfigCategory : ACategory<ThemeTaskPoolConfig>
	{
		public static ThemeTaskPoolConfigCategory Instance;

		public override Type ConfigType { get { return typeof (ThemeTaskPoolConfig); } }

		public override string ConfigFile { get { return "Theme/ThemeTaskPoolConfig"; } }
 
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
