/*
 * Describes the table of CarnivalDungeonLevelConfig_2 records, giving the record type and resource
 * path. Once base.EndInit returns, it stores itself in the static Instance field, so the most
 * recently finished instance is the one published.
 */
using System.Runtime.CompilerServices;
using System;
using ETModel;
namespace ETHotfix
{
    [ConfigAttribute(-1073741568)]
    public class CarnivalDungeonLevelConfig_2Category: CarnivalDungeonLevelConfigCategory
    {
        public static CarnivalDungeonLevelConfig_2Category Instance;

        public override Type ConfigType
        {
            get
            {
                return typeof(CarnivalDungeonLevelConfig_2);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "Theme/CarnivalDungeonLevelConfig_2";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
