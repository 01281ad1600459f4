/*
 * Registers the category that loads the Theme/ThemeSignConfig_17022 table as ThemeSignConfig_17022
 * rows, and publishes it through Instance after EndInit.
 */
using System;
namespace ETHotfix {
  [ETModel.ConfigAttribute(-1073741568)]
	public class ThemeSignConfig_17022Category : ThemeConfigCategory {
		public static ThemeSignConfig_17022Category Instance;
		
		public override Type ConfigType { get { return typeof(ThemeSignConfig_17022); } }

		public override string ConfigFile { get { return "Theme/ThemeSignConfig_17022"; } }
		
		public override void EndInit() {
			base.EndInit();
			Instance = this;
		}
	}
}
