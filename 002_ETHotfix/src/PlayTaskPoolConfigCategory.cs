/*
 * Marks, for the listed app types, the category that loads PlayTaskPoolConfig records from the
 * PlayTaskPoolConfig file, and exposes it through the static Instance once base EndInit has
 * completed.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.ExcelExporter | AppType.Server | AppType.Client | AppType.GM)]
    public class PlayTaskPoolConfigCategory : ACategory<PlayTaskPoolConfig>
    {
        public static PlayTaskPoolConfigCategory Instance;
        public override Type ConfigType { get { return typeof(PlayTaskPoolConfig); } }
        public override string ConfigFile { get { return "PlayTaskPoolConfig"; } }
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
