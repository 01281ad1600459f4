/*
 * Declares only the category for the God Fall daily task table at GodFall/GodFallDailyTaskConfig.
 * EndInit publishes it as the static Instance after the base setup.
 */
using System;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	/// 神陨每日任务以及寻回表
	[ETModel.ConfigAttribute(-1073741568)]
	public class GodFallDailyTaskConfigCategory : ETModel.ACategory<GodFallDailyTaskConfig>
	{
		
		public static GodFallDailyTaskConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof(GodFallDailyTaskConfig);
			}
		}
		
		/// 配置表的位置
		public override string ConfigFile
		{
			get
			{
				return "GodFall/GodFallDailyTaskConfig";
			}
		}
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
		
	}
}
