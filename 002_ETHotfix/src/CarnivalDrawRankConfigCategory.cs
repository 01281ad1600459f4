/*
 * Loads the Theme/CarnivalDrawRankConfig table as CarnivalDrawRankConfig rows under
 * RankGroupBonusConfigCategory and exposes the loaded category as Instance.
 */
using System;

namespace ETHotfix
{
    /// <summary>
    /// 配置类
    /// </summary>
    [ETModel.Config(1073742080)]
    public class CarnivalDrawRankConfigCategory : RankGroupBonusConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs. It is assigned after the base finishes, and a later EndInit on
		/// another instance replaces it.
		/// </summary>
		public static CarnivalDrawRankConfigCategory Instance;
        public override Type ConfigType { get { return typeof(CarnivalDrawRankConfig); } }
        public override string ConfigFile { get { return "Theme/CarnivalDrawRankConfig"; } }
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
