/*
 * Client category that loads ChargeBuff2Config rows from "ChargeBuff2Config" and, after
 * base.EndInit completes, exposes itself through the static Instance field.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Client)]
	public class ChargeBuff2ConfigCategory : ACategory<ChargeBuff2Config>
	{
		public static ChargeBuff2ConfigCategory Instance;
		
		public override System.Type ConfigType
		{
			get { return typeof(ChargeBuff2Config); }
		}

		public override string ConfigFile
		{
			get { return "ChargeBuff2Config"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
