/*
 * Ties the side-task table for the vitality training camp to ActivityTaskConfigCategory.
 * ConfigType names ActivityPFightStaskConfig as the row type read from
 * "Activity/ActivityPFightStaskConfig". EndInit sets the static Instance after base.EndInit.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 活力特训营支线任务
	///</summary>
	[Config(-1073741568)]
	public class ActivityPFightStaskConfigCategory : ActivityTaskConfigCategory
	{
		public static ActivityPFightStaskConfigCategory Instance;
		
		public override System.Type ConfigType { 
			get { 
				return typeof (ActivityPFightStaskConfig);
			}
		}

		///<inheritdoc/>
		public override string ConfigFile { get { return "Activity/ActivityPFightStaskConfig"; } }

		public override void EndInit()
		{
            base.EndInit();
			Instance = this;
		}
	}
}
