/*
 * Describes the table of CarnivalGiftConfig records for the loader: the record type and its
 * resource path. When base.EndInit completes, it publishes itself through the static Instance
 * field, replacing any earlier value.
 */
using System.Runtime.CompilerServices;
using System;
using ETModel;
namespace ETHotfix
{
    [ConfigAttribute(-1073741568)]
    public class CarnivalGiftConfigCategory: ThemeConfigCategory
    {
        public static CarnivalGiftConfigCategory Instance;

        public override Type ConfigType
        {
            get
            {
                return typeof(CarnivalGiftConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/CarnivalGiftConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
