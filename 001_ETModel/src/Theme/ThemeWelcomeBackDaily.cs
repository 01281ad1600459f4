/*
 * Return theme adding a static LogInFlag descriptor and battle chapter and level ints under p3 and
 * p4. These come after the base's p1 and p2, so the keys never collide.
 */
namespace ETModel
{
    /// <summary>
    /// 回归每日
    /// </summary>
    public class ThemeWelcomeBackDaily : ThemeWelcomeBackBase
    {
        /// <summary>
        /// 登录标记（按天）
        /// </summary>
        public static readonly BitFlagValue32 LogInFlag = new BitFlagValue32("0h", 1);

        public int BattleChapter
        {
            get { return GetInt("p3"); }
            set { SetInt("p3", value); }
        }

        public int BattleLevel
        {
            get { return GetInt("p4"); }
            set { SetInt("p4", value); }
        }

        public ThemeWelcomeBackDaily(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
