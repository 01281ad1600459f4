/*
 * Describes a table whose ConfigType is CarnivalHeroConfig_1010, loaded from the
 * Theme/CarnivalHeroConfig_1010 path. It sets the static Instance field only after base.EndInit
 * has completed, replacing any earlier instance.
 */
using System.Runtime.CompilerServices;
using System;
using ETModel;
namespace ETHotfix
{
    [ConfigAttribute(-1073741568)]
    public class CarnivalHeroConfig_1010Category: ThemeConfigCategory
    {
        public static CarnivalHeroConfig_1010Category Instance;

        public override Type ConfigType
        {
            get
            {
                return typeof(CarnivalHeroConfig_1010);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/CarnivalHeroConfig_1010";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
