/*
 * Registers a category that reports ActivityFreeLoginGiftConfig as its row type and
 * Activity/ActivityFreeLoginGiftConfig as its resource path, and that sets the static Instance
 * after base.EndInit.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class ActivityFreeLoginGiftConfigCategory : ActivityConfigCategory
	{
		public static ActivityFreeLoginGiftConfigCategory Instance;
		public override Type ConfigType
		{ 
			get
			{
				return typeof(ActivityFreeLoginGiftConfig);
			}
		}

		public override string ConfigFile
		{ 
			get
			{
				return "Activity/ActivityFreeLoginGiftConfig";
			}
		}

		public override void  EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
