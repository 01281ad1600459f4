/*
 * Declares the category for Theme/ThemeShopConfig_12, which reports ThemeShopConfig_12 as its
 * record type. After base.EndInit it publishes itself through the static Instance.
 */
using MongoDB.Bson.Serialization.Attributes;
using System.Numerics;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class ThemeShopConfig_12Category : ThemeConfigCategory
	{
		public static ThemeShopConfig_12Category Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof(ThemeShopConfig_12);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/ThemeShopConfig_12";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
