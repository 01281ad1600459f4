/*
 * Ties the daily exploration table to its row class. ConfigType names ActivityRemnantExploreConfig
 * as the type read from "Activity/ActivityRemnantExploreConfig". EndInit sets the static Instance
 * to this object only after base.EndInit has run.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 每日探索
	///</summary>
	[Config(-1073741568)]
	public class ActivityRemnantExploreConfigCategory : ActivityConfigCategory
	{
		public static ActivityRemnantExploreConfigCategory Instance;
		
		public override System.Type ConfigType { 
			get { 
				return typeof (ActivityRemnantExploreConfig);
			}
		}

		///<inheritdoc/>
		public override string ConfigFile { get { return "Activity/ActivityRemnantExploreConfig"; } }

		public override void EndInit()
		{
            base.EndInit();
			Instance = this;
		}
	}
}
