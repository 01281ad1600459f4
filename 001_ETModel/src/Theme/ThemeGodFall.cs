/*
 * Theme entity with no added state; the constructor simply forwards to Theme.
 */
namespace ETModel
{
    /// <summary>
    /// 神陨
    /// </summary>
    public class ThemeGodFall : Theme
    {
        public ThemeGodFall(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
