/*
 * Registers the table file Theme/ThemeForgeShopConfig_4060 for the server and both client app
 * types and maps it to the ThemeForgeShopConfig_4060 row type. The category is published through
 * the static Instance only after base.EndInit returns, so Instance stays null until then.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.Server | AppType.ClientM | AppType.ClientH)]
    public class ThemeForgeShopConfig_4060Category: ThemeConfigCategory
    {
        public static ThemeForgeShopConfig_4060Category Instance;

        public override Type ConfigType
        {
            get { return typeof (ThemeForgeShopConfig_4060); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeForgeShopConfig_4060"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
