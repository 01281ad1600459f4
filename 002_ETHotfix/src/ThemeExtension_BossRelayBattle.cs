using ETModel;
using MongoDB.Bson;

namespace ETHotfix
{
    /// <summary>
    /// 围攻BOSS - 通用方法扩展
    /// </summary>
    public static partial class ThemeExtension
    {
        /// <summary>
        /// 最大挑战次数
        /// </summary>
        public static int GetMaxTimes(this BossRelayBattle self)
        {
            // Five base attempts, plus one for each attempt bought.
            return 5 + self.BuyTimes;
        }

    }
}
