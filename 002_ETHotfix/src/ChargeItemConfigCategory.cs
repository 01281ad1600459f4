/*
 * Client category binding ChargeItemConfig rows to the "ChargeItemConfig" file; EndInit calls the
 * base step first and only then sets the static Instance.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Client)]
	public class ChargeItemConfigCategory : ACategory<ChargeItemConfig>
	{
		public static ChargeItemConfigCategory Instance;
		
		public override System.Type ConfigType
		{
			get { return typeof(ChargeItemConfig); }
		}

		public override string ConfigFile
		{
			get { return "ChargeItemConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
