using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 新组件全局配置: one row (the first) of the forge's settings.
    /// </summary>
    [ConfigAttribute(ConfigAttributeEnum.NoBonus)]
    public class PartExGlobalConfigCategory : ACategory<PartExGlobalConfig>
    {
        public static PartExGlobalConfigCategory Instance;

        public override Type ConfigType => typeof(PartExGlobalConfig);

        public override string ConfigFile => "Unit/PartExGlobalConfig";

        public PartExGlobalConfig GetGlobalConfig() => GetOne() as PartExGlobalConfig;

        /// <summary>
        /// The diamonds that finish an artisan upgrade now: one per AccelerateSecondsPerDiamond
        /// seconds left, a started one counting whole; 0 when nothing is left or the rate is unset.
        /// </summary>
        public int GetArtisanAccelerateDiamond(long finishTime, int now)
        {
            int rate = GetGlobalConfig()?.AccelerateSecondsPerDiamond ?? 0;
            long left = finishTime - now;
            return rate <= 0 || left <= 0 ? 0 : (int)Math.Min(int.MaxValue, (left + rate - 1) / rate);
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
