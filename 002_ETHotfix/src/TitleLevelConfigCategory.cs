/*
 * Registers the title level table: the rows are TitleLevelConfig, loaded from the TitleLevelConfig
 * file. The category publishes itself through the static Instance once the base has finished
 * EndInit.
 */
using System;

namespace ETHotfix
{
    /// <summary>
    /// 称号基础配置表
    /// </summary>
    [ETModel.ConfigAttribute(-1073741568)]
	public class TitleLevelConfigCategory : ETModel.ACategory<TitleLevelConfig>
	{
		public static TitleLevelConfigCategory Instance = null;
		
		public override Type ConfigType
        {
            get
            {
                return typeof(TitleLevelConfig);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "TitleLevelConfig";
            }
        }
        public override void EndInit()
        {
            base.EndInit();
			// Set after base.EndInit, so Instance is null until loading has completed.
			Instance = this;
        }
	}
}
