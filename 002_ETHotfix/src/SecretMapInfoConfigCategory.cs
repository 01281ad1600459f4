/*
 * Registers the SecretMapInfoConfig table for ClientH, ClientM and Server, names its type and
 * file, and sets the static Instance after base EndInit finishes.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config((int)(AppType.ClientH | AppType.ClientM | AppType.Server))]
	public class SecretMapInfoConfigCategory: ACategory<SecretMapInfoConfig>
	{
		public static SecretMapInfoConfigCategory Instance;
	
		public override Type ConfigType
		{
			get { return typeof (SecretMapInfoConfig); }
		}

		public override string ConfigFile
		{
			get { return "SecretMapInfoConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
