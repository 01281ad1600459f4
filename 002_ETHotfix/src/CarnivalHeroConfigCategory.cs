/*
 * Describes the table of CarnivalHeroConfig records, naming the record type and resource path.
 * Once base.EndInit has run, it assigns itself to the static Instance field, replacing any earlier
 * instance.
 */
using System.Runtime.CompilerServices;
using System;
using ETModel;
namespace ETHotfix
{
    [ConfigAttribute(-1073741568)]
    public class CarnivalHeroConfigCategory: ThemeConfigCategory
    {
        public static CarnivalHeroConfigCategory Instance;

        public override Type ConfigType
        {
            get
            {
                return typeof(CarnivalHeroConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/CarnivalHeroConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
