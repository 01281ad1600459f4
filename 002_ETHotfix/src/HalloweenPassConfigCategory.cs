/*
 * Ties the pass row type to its Theme resource path and publishes the loaded category through the
 * static Instance, only after base.EndInit has finished.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [Config(ConfigGroup.Hotfix)]
    public class HalloweenPassConfigCategory : ThemeConfigCategory
    {
        public static HalloweenPassConfigCategory Instance;
        public override Type ConfigType => typeof(HalloweenPassConfig);
        public override string ConfigFile => "Theme/HalloweenPassConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
