/*
 * Theme entity marked both shop-purchasable and rewardable, with no state of its own.
 */
namespace ETModel
{
    /// <summary>
    /// 等级通行证
    /// </summary>
    public class ThemeLevelVip : Theme, IShopPurchasable, IPlayRewardable
    {
        public ThemeLevelVip(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
