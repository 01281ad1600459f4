/*
 * Describes the table of CarnivalDungeonLevelConfig_1 records: it names the record type and the
 * resource path, and after base.EndInit completes it publishes itself through the static Instance
 * field, replacing any earlier instance.
 */
using System.Runtime.CompilerServices;
using System;
using ETModel;
namespace ETHotfix
{
    [ConfigAttribute(-1073741568)]
    public class CarnivalDungeonLevelConfig_1Category: CarnivalDungeonLevelConfigCategory
    {
        public static CarnivalDungeonLevelConfig_1Category Instance;

        public override Type ConfigType
        {
            get
            {
                return typeof(CarnivalDungeonLevelConfig_1);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/CarnivalDungeonLevelConfig_1";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
