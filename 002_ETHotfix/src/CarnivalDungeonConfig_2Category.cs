/*
 * Loads the Theme/CarnivalDungeonConfig_2 table as CarnivalDungeonConfig_2 rows and publishes the
 * loaded category through the static Instance.
 */
using System;

namespace ETHotfix
{
    /// <summary>
    /// 配置类
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class CarnivalDungeonConfig_2Category : CarnivalDungeonConfigCategory
	{
		/// <summary>
		/// Stays null until EndInit runs, and is set only after base.EndInit finishes.
		/// </summary>
		public static CarnivalDungeonConfig_2Category Instance;
        public override Type ConfigType { get { return typeof(CarnivalDungeonConfig_2); } }
        public override string ConfigFile { get { return "Theme/CarnivalDungeonConfig_2"; } }
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
