/*
 * Loads the Theme/CarnivalDungeonConfig_1 table as CarnivalDungeonConfig_1 rows under
 * CarnivalDungeonConfigCategory and exposes the category as Instance.
 */
using System;

namespace ETHotfix
{
    /// <summary>
    /// 配置类
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class CarnivalDungeonConfig_1Category : CarnivalDungeonConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs, and assigned after base.EndInit completes.
		/// </summary>
		public static CarnivalDungeonConfig_1Category Instance;
        public override Type ConfigType { get { return typeof(CarnivalDungeonConfig_1); } }
        public override string ConfigFile { get { return "Theme/CarnivalDungeonConfig_1"; } }
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
