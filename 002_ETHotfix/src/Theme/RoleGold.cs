/*
 * Holds the gold item's class id, taken from ItemConfig.Gold.
 */
namespace ETHotfix
{
    /// <summary>
    /// 角色的金币：金币道具的编号（活动过期道具没有折算配置时按金币补偿）。
    /// </summary>
    public static class RoleGold
    {
        public const int ClassId_Gold = ItemConfig.Gold;
    }
}
