/*
 * Loads the Theme/CarnivalDungeonConfig_3100 table as CarnivalDungeonConfig_3100 rows under
 * CarnivalDungeonConfigCategory and exposes the category as Instance.
 */
using System;

namespace ETHotfix
{
    /// <summary>
    /// 配置类
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class CarnivalDungeonConfig_3100Category : CarnivalDungeonConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs; set after the base finishes, and replaced by any later EndInit.
		/// </summary>
		public static CarnivalDungeonConfig_3100Category Instance;
        public override Type ConfigType { get { return typeof(CarnivalDungeonConfig_3100); } }
        public override string ConfigFile { get { return "Theme/CarnivalDungeonConfig_3100"; } }
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
