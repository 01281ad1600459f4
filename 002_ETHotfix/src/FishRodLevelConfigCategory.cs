/*
 * Registers the Fish/FishRodLevelConfig rows as FishRodLevelConfig through ACategory, under the
 * Config(AppType.Gate) attribute, and after base.EndInit stores the finished category in the
 * static Instance.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config(AppType.Gate)]
    public class FishRodLevelConfigCategory : ACategory<FishRodLevelConfig>
    {
        public static FishRodLevelConfigCategory Instance;

        public override Type ConfigType
        {
            get { return typeof(FishRodLevelConfig); }
        }

        public override string ConfigFile
        {
            get { return "Fish/FishRodLevelConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
	}

}
