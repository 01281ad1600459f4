/*
 * Client category for ChargeBuffConfig rows stored in "ChargeBuffConfig"; EndInit finishes the
 * base step first and then stores this object in the static Instance.
 */
using System;
using ETModel;
namespace ETHotfix
{
	[Config(AppType.Client)]
	public class ChargeBuffConfigCategory : ACategory<ChargeBuffConfig>
	{
		public static ChargeBuffConfigCategory Instance;
		
		public override System.Type ConfigType
		{
			get { return typeof(ChargeBuffConfig); }
		}

		public override string ConfigFile
		{
			get { return "ChargeBuffConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
