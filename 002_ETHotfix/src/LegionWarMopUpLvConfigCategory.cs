/*
 * Registers the category that loads LegionWarMopUpLvConfig rows from
 * "Legion/LegionWarMopUpLvConfig" and publishes itself in Instance after EndInit.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class LegionWarMopUpLvConfigCategory : ETModel.ACategory<LegionWarMopUpLvConfig>
	{
		public static LegionWarMopUpLvConfigCategory Instance;
		public override Type ConfigType
        {
			get { return typeof(LegionWarMopUpLvConfig); }
		}
		public override string ConfigFile
        {
			get { return "Legion/LegionWarMopUpLvConfig"; }
		}
		public override void EndInit()
		{
			base.EndInit();
			// Set after base.EndInit returns.
			Instance = this;
		}
	}
}
