/*
 * Ties the daily flash sale table to its row class. ConfigType makes the base category build
 * ActivityRemnantDailySaleConfig rows from "Activity/ActivityRemnantDailySaleConfig". EndInit
 * publishes the category through the static Instance after base.EndInit has completed.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 每日秒杀
	///</summary>
	[Config(-1073741568)]
	public class ActivityRemnantDailySaleConfigCategory : ActivityConfigCategory
	{
		public static ActivityRemnantDailySaleConfigCategory Instance;
		
		public override System.Type ConfigType { 
			get { 
				return typeof (ActivityRemnantDailySaleConfig);
			}
		}

		///<inheritdoc/>
		public override string ConfigFile { get { return "Activity/ActivityRemnantDailySaleConfig"; } }

		public override void EndInit()
		{
            base.EndInit();
			Instance = this;
		}
	}
}
