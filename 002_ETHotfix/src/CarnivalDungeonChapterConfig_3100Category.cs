/*
 * Loads the Theme/CarnivalDungeonChapterConfig_3100 table as CarnivalDungeonChapterConfig_3100
 * rows and publishes the loaded category through the static Instance.
 */
using System;

namespace ETHotfix
{
    /// <summary>
    /// 配置类
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class CarnivalDungeonChapterConfig_3100Category : ThemeChapterConfigCategory
	{
		/// <summary>
		/// Remains null until EndInit has let base.EndInit finish.
		/// </summary>
		public static CarnivalDungeonChapterConfig_3100Category Instance;
        public override Type ConfigType { get { return typeof(CarnivalDungeonChapterConfig_3100); } }
        public override string ConfigFile { get { return "Theme/CarnivalDungeonChapterConfig_3100"; } }
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
