/*
 * Loads the Theme/CarnivalDrawTaskConfig_3100 table as CarnivalDrawTaskConfig_3100 rows and
 * exposes the loaded category as Instance.
 */
using System;

namespace ETHotfix
{
    /// <summary>
    /// 配置类
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class CarnivalDrawTaskConfig_3100Category : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Null until EndInit; set only after base.EndInit returns, and a later EndInit replaces
		/// it.
		/// </summary>
		public static CarnivalDrawTaskConfig_3100Category Instance;
        public override Type ConfigType { get { return typeof(CarnivalDrawTaskConfig_3100); } }
        public override string ConfigFile { get { return "Theme/CarnivalDrawTaskConfig_3100"; } }
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
