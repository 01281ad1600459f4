/*
 * Loads the Theme/CarnivalDrawTaskConfig table as CarnivalDrawTaskConfig rows and publishes the
 * loaded category through the static Instance.
 */
using System;

namespace ETHotfix
{
    /// <summary>
    /// 配置类
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class CarnivalDrawTaskConfigCategory : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Remains null until EndInit has run base.EndInit to completion.
		/// </summary>
		public static CarnivalDrawTaskConfigCategory Instance;
        public override Type ConfigType { get { return typeof(CarnivalDrawTaskConfig); } }
        public override string ConfigFile { get { return "Theme/CarnivalDrawTaskConfig"; } }
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
