/*
 * Rewardable theme entity whose per-entity flags are read and written through the shared static
 * FinishFlag descriptor; it adds no other state.
 */
namespace ETModel
{
    /// <summary>
    /// 英雄展示
    /// </summary>
    public class ThemeDisplay : Theme, IPlayRewardable
    {
        /// <summary>
        /// 通关标记（按关卡条件）
        /// </summary>
        public static readonly BitFlagValue32 FinishFlag = new BitFlagValue32("0h", 1);

        public ThemeDisplay(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
