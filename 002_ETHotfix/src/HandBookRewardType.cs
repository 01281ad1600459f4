namespace ETHotfix
{
    public enum HandBookRewardType
    {
        /// <summary>
        /// Null (0) marks the first claim rather than an empty reward.
        /// </summary>
        Null        = 0,   //第一次领取
        Item        = 1,   //物品
        Slot        = 2,   //编队
        Unit        = 3,   //模块
        Unlock      = 4,   //解锁
    }
}
