/*
 * Tower theme entity whose per-level star values are read and written by index through the shared
 * static StarFlagValue descriptor.
 */
namespace ETModel
{
    /// <summary>
    /// 远野之塔
    /// </summary>
    public class ThemeTohnoTower : Theme
    {
        /// <summary>
        /// 每关星级（按序号）
        /// </summary>
        public static readonly FragmentValue32 StarFlagValue = new FragmentValue32("0h", 4);

        public ThemeTohnoTower(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
