/*
 * Ties the novice gift pack table to its row class. ConfigType makes the base category build
 * ActivityNoviceGiftConfig rows from "Activity/ActivityNoviceGiftConfig". EndInit stores this
 * object in the static Instance after base.EndInit completes, replacing any earlier one.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 新手礼包
	///</summary>
	[Config(-1073741568)]
	public class ActivityNoviceGiftConfigCategory : ActivityConfigCategory
	{
		public static ActivityNoviceGiftConfigCategory Instance;
		
		public override System.Type ConfigType { 
			get { 
				return typeof (ActivityNoviceGiftConfig);
			}
		}

		///<inheritdoc/>
		public override string ConfigFile { get { return "Activity/ActivityNoviceGiftConfig"; } }

		public override void EndInit()
		{
            base.EndInit();
			Instance = this;
		}
	}
}
