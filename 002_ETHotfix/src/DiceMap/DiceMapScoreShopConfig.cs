using System;
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(-1073741568)]
    public class DiceMapScoreShopConfigCategory : ACategory<DiceMapScoreShopConfig>
    {
        public static DiceMapScoreShopConfigCategory Instance;

        public override Type ConfigType => typeof(DiceMapScoreShopConfig);

        public override string ConfigFile => "DiceMap/DiceMapScoreShopConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// 骰子积分商店: an offer of the score shop; its bonus columns are what it sells.
    /// </summary>
    public class DiceMapScoreShopConfig : IConfig
    {
        public DiceMapScoreShopConfig()
        {
            m_HasBonus = true;
        }
    }
}
