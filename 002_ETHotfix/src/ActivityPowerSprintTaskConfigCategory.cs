/*
 * Ties the power sprint task table to ActivityTaskConfigCategory. ConfigType names
 * ActivityPowerSprintTaskConfig as the row class for "Activity/ActivityPowerSprintTaskConfig".
 * EndInit assigns the static Instance only after base.EndInit returns.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 电力冲刺任务
	///</summary>
	[Config(-1073741568)]
	public class ActivityPowerSprintTaskConfigCategory : ActivityTaskConfigCategory
	{
		public static ActivityPowerSprintTaskConfigCategory Instance;
		
		public override System.Type ConfigType { 
			get { 
				return typeof (ActivityPowerSprintTaskConfig);
			}
		}

		///<inheritdoc/>
		public override string ConfigFile { get { return "Activity/ActivityPowerSprintTaskConfig"; } }

		public override void EndInit()
		{
            base.EndInit();
			Instance = this;
		}
	}
}
