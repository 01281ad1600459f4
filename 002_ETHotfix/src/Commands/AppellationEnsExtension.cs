/*
 * Decides whether a title still adds attributes: its config row must exist, and the title must be
 * either not time-limited or not yet expired against game time.
 */
namespace ETHotfix
{
    /// <summary>
    /// 称号的属性规则：限时称号到期后不再加属性（与 RoleExtension.TryRecoveryAppellation 的回收规则相同）。
    /// </summary>
    public static class AppellationEnsExtension
    {
        /// <summary>
        /// 能否添加属性：称号配置存在，且不限时或未到期。wear 为佩戴时的检查（CMD_FIGURE_CHANGE），规则相同。
        /// </summary>
        public static bool CanAdditive(this AppellationEns self, bool wear = false)
        {
            // int.Parse throws on a non-numeric Index; it does not return false.
            FigureItemConfig config = FigureItemConfigCategory.Instance.Get(int.Parse(self.Index));
            if (config == null) return false;
            // Expiry equal to now counts as expired: with Time 1000 and Now 1000 the difference is
            // 0, which is not > 0.
            return !config.IsTimeLimit() || self.Time - DateMgr.Game.Now > 0;
        }
    }
}
