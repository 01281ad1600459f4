/*
 * Ties the monthly card gift table to its row class. ConfigType tells the base category to build
 * ActivityMonthlyConfig rows from "Activity/ActivityMonthlyConfig". EndInit sets the static
 * Instance only after base.EndInit returns, so Instance stays unset until then.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 月卡礼包
	///</summary>
	[Config(-1073741568)]
	public class ActivityMonthlyConfigCategory : ActivityConfigCategory
	{
		public static ActivityMonthlyConfigCategory Instance;
		
		public override System.Type ConfigType { 
			get { 
				return typeof (ActivityMonthlyConfig);
			}
		}

		///<inheritdoc/>
		public override string ConfigFile { get { return "Activity/ActivityMonthlyConfig"; } }

		public override void EndInit()
		{
            base.EndInit();
			Instance = this;
		}
	}
}
