/*
 * Describes the table of CarnivalHeroConfig_01 records, naming the record type and resource path.
 * After base.EndInit returns, it is published through the static Instance field, overwriting any
 * prior instance.
 */
using System.Runtime.CompilerServices;
using System;
using ETModel;
namespace ETHotfix
{
    [ConfigAttribute(-1073741568)]
    public class CarnivalHeroConfig_01Category: ThemeConfigCategory
    {
        public static CarnivalHeroConfig_01Category Instance;

        public override Type ConfigType
        {
            get
            {
                return typeof(CarnivalHeroConfig_01);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/CarnivalHeroConfig_01";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
