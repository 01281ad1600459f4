/*
 * Declares only a category. It names ThemeNewHeroSupplyConfig_1130 as its row type and
 * "Theme/ThemeNewHeroSupplyConfig_1130" as its file, and publishes itself in Instance after
 * base.EndInit.
 */
using ETModel;
namespace ETHotfix
{
    // <summary>
    // （未分组活动）拉新英雄团
    // <\summary>
    [Config(-1073741568)]
    public class ThemeNewHeroSupplyConfig_1130Category : ThemeConfigCategory
    {
        public static ThemeNewHeroSupplyConfig_1130Category Instance;
        public override System.Type ConfigType
        {
            get
            {
                return typeof(ThemeNewHeroSupplyConfig_1130);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "Theme/ThemeNewHeroSupplyConfig_1130";
            }
        }
        public override void EndInit()
        {
            base.EndInit();
            // Each later EndInit on this category type overwrites this.
            Instance = this;
        }
    }
}
