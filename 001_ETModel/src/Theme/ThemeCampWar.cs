/*
 * Theme entity with no extra state or behaviour; construction is passed straight to Theme.
 */
namespace ETModel
{
    /// <summary>
    /// 阵营战
    /// </summary>
    public class ThemeCampWar : Theme
    {
        public ThemeCampWar(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
