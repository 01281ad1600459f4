/*
 * Registers a category whose rows are ThemeShapeForgeConfig_4060, read from
 * "Theme/ThemeShapeForgeConfig_4060", and publishes it in the static Instance.
 */
using System.Runtime.CompilerServices;

using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(-1073741568)]
    public  class ThemeShapeForgeConfig_4060Category: ThemeConfigCategory
    {
        static public ThemeShapeForgeConfig_4060Category Instance;
        public override System.Type ConfigType
        {
            get { return typeof(ThemeShapeForgeConfig_4060); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeShapeForgeConfig_4060"; }
        }
        public override void EndInit()
        {
            // Instance is set only after base.EndInit returns, and a later instance's EndInit
            // overwrites it.
            base.EndInit();
            Instance = this;
        }
    }
}
