/*
 * Loads SpringDisplayConfig rows from Theme/SpringDisplayConfig as a ThemeAssignConfigCategory. It
 * sets the static Instance after base.EndInit.
 */
using System;
using ETModel;
namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class SpringDisplayConfigCategory : ThemeAssignConfigCategory
	{
		public static SpringDisplayConfigCategory Instance;
		public override Type ConfigType { get{ return typeof(SpringDisplayConfig); } }
		public override string ConfigFile { get{ return "Theme/SpringDisplayConfig"; } }
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
