/*
 * Decides whether a theme runs as a hero drill: it needs an enabled HeroDrillActivityConfig under
 * its id and must be open, and its records are keyed per run of the theme.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 英雄训练（皮肤试玩）活动：活动编号在 HeroDrillActivityConfig 里且开启的，按英雄训练的规则处理。
    /// </summary>
    public static class HeroDrillRules
    {
        /// <summary>
        /// 活动对应的英雄训练配置；不是英雄训练活动（或未开启）为 null。
        /// </summary>
        public static HeroDrillActivityConfig Mapping(int themeId)
        {
            // The null-conditional gives null instead of throwing when the category is not loaded.
            HeroDrillActivityConfig config = HeroDrillActivityConfigCategory.Instance?.Get(themeId);
            return config != null && config.Enabled ? config : null;
        }

        public static bool Available(Theme theme)
        {
            return theme != null && theme.IsOpening() && Mapping(theme.ID) != null;
        }

        /// <summary>
        /// 活动这一期（开始时间和循环）内的记录键。
        /// </summary>
        public static string Key(Theme theme, int no, string name)
        {
            // Theme 5 with StartTime 100, Loops 2, no 3 and name "win" gives "5_100_2_3_win", so a
            // new start or a new loop gets a new key.
            return $"{theme.ID}_{theme.StartTime}_{theme.Loops}_{no}_{name}";
        }

        /// <summary>
        /// 试玩关卡的条件（正的关卡条件）只在活动可用时满足。
        /// </summary>
        public static bool IsSkinTrialCondition(Theme theme, int cond)
        {
            return Available(theme) && cond > 0;
        }
    }
}
