/*
 * Returning-player sign-in theme: the welcome-back base plus one static per-day login bit flag
 * stored under key 0h.
 */
namespace ETModel
{
    /// <summary>
    /// 回归签到
    /// </summary>
    public class ThemeWelcomeBackSign : ThemeWelcomeBackBase
    {
        /// <summary>
        /// 登录标记（按天）
        /// </summary>
        public static readonly BitFlagValue32 LogInFlag = new BitFlagValue32("0h", 1);

        public ThemeWelcomeBackSign(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
