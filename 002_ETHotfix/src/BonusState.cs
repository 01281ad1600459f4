/*
 * Status codes for gift tiers, and below them reward-claim names that only alias those codes.
 */
namespace ETHotfix
{
    public class BonusState
    {
        //每个礼包档位只能够购买一次
        public const int STATUS_NORMAL   = 0;
        //已经完成购买
        public const int STATUS_BONUSED  = 1;
        //未满足条件
        public const int STATUS_UNFINISH = 2;
        //隐藏道具锁定状态
        public const int STATUS_LOCKED   = 3;
        //已经售罄
        public const int STATUS_FINISH   = 4;

        // 活动领奖状态
        public const int CanBonus = STATUS_NORMAL;
        public const int Bonused  = STATUS_BONUSED;
        /// <summary>
        /// Bonused and Received both equal 1, so a switch cannot list them as two separate cases.
        /// </summary>
        public const int Received = STATUS_BONUSED;
        public const int Unfinish = STATUS_UNFINISH;
        public const int Expired  = STATUS_FINISH;
    }
}
