/*
 * Concrete return theme that uses the base's p1 and p2 values without adding anything.
 */
namespace ETModel
{
    /// <summary>
    /// 回归活动
    /// </summary>
    public class ThemeWelcomeBack : ThemeWelcomeBackBase
    {
        public ThemeWelcomeBack(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
