/*
 * Loads the Theme/CarnivalDrawPropConfig table as CarnivalDrawPropConfig rows and publishes the
 * loaded category through the static Instance.
 */
using System;

namespace ETHotfix
{
    /// <summary>
    /// 配置类
    /// </summary>
    [ETModel.Config(-1073741568)]
    public class CarnivalDrawPropConfigCategory : ThemeDrawPropConfigCategory
	{
		/// <summary>
		/// Stays null until EndInit runs, and is assigned only after base.EndInit has finished.
		/// </summary>
		public static CarnivalDrawPropConfigCategory Instance;
        public override Type ConfigType { get { return typeof(CarnivalDrawPropConfig); } }
        public override string ConfigFile { get { return "Theme/CarnivalDrawPropConfig"; } }
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
