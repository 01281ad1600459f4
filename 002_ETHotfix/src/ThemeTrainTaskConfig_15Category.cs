/*
 * Registers the Theme/ThemeTrainTaskConfig_15 table with ThemeTrainTaskConfig_15 as its row type.
 * It exposes the category through the static Instance once base.EndInit has returned.
 */
using System;
using ETModel;
namespace ETHotfix
{
	[Config(-1073741568)]
	public class ThemeTrainTaskConfig_15Category : ThemeTaskConfigCategory {
		
		public static ThemeTrainTaskConfig_15Category Instance;
		
		public override Type ConfigType {
			get { return typeof(ThemeTrainTaskConfig_15); }
		}
		
		public override string ConfigFile {
			get { return "Theme/ThemeTrainTaskConfig_15"; }
		}

		public override void EndInit()
		{
			base.EndInit();	
			Instance = this;
		}
	}
}
