/*
 * Loads rows of type ThemeHeroGainTaskConfig_04 from "Theme/ThemeHeroGainTaskConfig_04" and, once
 * its base EndInit returns, stores itself in the static Instance.
 */
using ETModel;

namespace ETHotfix
{
    [Config(AppType.All)]
    public class ThemeHeroGainTaskConfig_04Category : ThemeTaskConfigCategory
    {
        public static ThemeHeroGainTaskConfig_04Category Instance;

        public override System.Type ConfigType
        {
            get { return typeof(ThemeHeroGainTaskConfig_04); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeHeroGainTaskConfig_04"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
