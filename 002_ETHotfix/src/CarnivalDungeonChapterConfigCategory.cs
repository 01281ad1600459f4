/*
 * Loads the Theme/CarnivalDungeonChapterConfig table as CarnivalDungeonChapterConfig rows under
 * ThemeChapterConfigCategory and publishes the category through Instance.
 */
using System;

namespace ETHotfix
{
    /// <summary>
    /// 配置类
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class CarnivalDungeonChapterConfigCategory : ThemeChapterConfigCategory
	{
		/// <summary>
		/// Stays null until EndInit runs, and is assigned only after base.EndInit completes.
		/// </summary>
		public static CarnivalDungeonChapterConfigCategory Instance;
        public override Type ConfigType { get { return typeof(CarnivalDungeonChapterConfig); } }
        public override string ConfigFile { get { return "Theme/CarnivalDungeonChapterConfig"; } }
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
