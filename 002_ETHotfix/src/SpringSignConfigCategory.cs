/*
 * Category for SpringSignConfig rows from the Theme/SpringSignConfig path. Instance is assigned
 * only after base.EndInit returns.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class SpringSignConfigCategory : ThemeConfigCategory
	{
		public static SpringSignConfigCategory Instance;
		
		public override Type ConfigType
		{
			get
			{
				return typeof(SpringSignConfig);
			}
		}
		
		public override string ConfigFile
		{
			get
			{
				return "Theme/SpringSignConfig";
			}
		}
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
