/*
 * Loads the second handbook data table and publishes itself as the static Instance when EndInit
 * runs; it adds no lookup of its own.
 */
using System;
using ETModel;
namespace ETHotfix
{
	[Config(-1073741568)]
	public class HandBookDataConfig2Category: ACategory<HandBookDataConfig2>
	{
		public static HandBookDataConfig2Category Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();
		}

		public override Type ConfigType
		{
			get
			{
				return typeof(HandBookDataConfig2);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "HandBookDataConfig2";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
