/*
 * Ties the vitality training camp table to its row class: ConfigType names ActivityPFightConfig as
 * the type read from "Activity/ActivityPFightConfig", and EndInit publishes this object through
 * the static Instance once base.EndInit has run.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 活力特训营
	///</summary>
	[Config(-1073741568)]
	public class ActivityPFightConfigCategory : ActivityConfigCategory
	{
		public static ActivityPFightConfigCategory Instance;
		
		public override System.Type ConfigType { 
			get { 
				return typeof (ActivityPFightConfig);
			}
		}

		///<inheritdoc/>
		public override string ConfigFile { get { return "Activity/ActivityPFightConfig"; } }

		public override void EndInit()
		{
            base.EndInit();
			Instance = this;
		}
	}
}
