/*
 * Category whose rows are of type SpringSignConfig_3200, read from the Theme/SpringSignConfig_3200
 * path. Instance is assigned only after base.EndInit returns.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class SpringSignConfig_3200Category : ThemeConfigCategory
	{
		public static SpringSignConfig_3200Category Instance;
		
		public override Type ConfigType
		{
			get
			{
				return typeof(SpringSignConfig_3200);
			}
		}
		
		public override string ConfigFile
		{
			get
			{
				return "Theme/SpringSignConfig_3200";
			}
		}
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
