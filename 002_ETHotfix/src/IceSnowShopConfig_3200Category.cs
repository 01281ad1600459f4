/*
 * Registers a client config category that loads Theme/IceSnowShopConfig_3200 as
 * IceSnowShopConfig_3200 rows and sets the static Instance only after base.EndInit has returned.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[Config(AppType.Client)]
	public class IceSnowShopConfig_3200Category : ThemeConfigCategory
    {
		public static IceSnowShopConfig_3200Category Instance;

		public override Type ConfigType
		{
			get { return typeof(IceSnowShopConfig_3200);}
		}

		public override string ConfigFile
		{
			get { return "Theme/IceSnowShopConfig_3200"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
