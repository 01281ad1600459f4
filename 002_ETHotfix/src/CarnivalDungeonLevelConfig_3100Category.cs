/*
 * Describes the table of CarnivalDungeonLevelConfig_3100 records, naming the record type and
 * resource path. After base.EndInit finishes, it assigns itself to the static Instance field,
 * overwriting any instance published before.
 */
using System.Runtime.CompilerServices;
using System;
using ETModel;
namespace ETHotfix
{
    [ConfigAttribute(-1073741568)]
    public class CarnivalDungeonLevelConfig_3100Category: CarnivalDungeonLevelConfigCategory
    {
        public static CarnivalDungeonLevelConfig_3100Category Instance;

        public override Type ConfigType
        {
            get
            {
                return typeof(CarnivalDungeonLevelConfig_3100);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/CarnivalDungeonLevelConfig_3100";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
