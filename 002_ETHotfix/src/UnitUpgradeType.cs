/*
 * Upgrade kinds 0 to 4. Max is the awakening step itself, not a count of kinds.
 */
namespace ETHotfix
{
    public class UnitUpgradeType
    {
        public const int None = 0;
        // 转阶
        public const int Step = 1;
        // 升星
        public const int Quality = 2;
        // 共鸣
        public const int Resonate = 3;
        // 觉醒
        public const int Max = 4;
    }
}
