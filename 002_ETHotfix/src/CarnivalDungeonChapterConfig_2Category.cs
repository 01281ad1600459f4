/*
 * Loads the Theme/CarnivalDungeonChapterConfig_2 table as CarnivalDungeonChapterConfig_2 rows and
 * exposes the loaded category through the static Instance.
 */
using System;

namespace ETHotfix
{
    /// <summary>
    /// 配置类
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class CarnivalDungeonChapterConfig_2Category : ThemeChapterConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs, and set only after base.EndInit has finished.
		/// </summary>
		public static CarnivalDungeonChapterConfig_2Category Instance;
        public override Type ConfigType { get { return typeof(CarnivalDungeonChapterConfig_2); } }
        public override string ConfigFile { get { return "Theme/CarnivalDungeonChapterConfig_2"; } }
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
