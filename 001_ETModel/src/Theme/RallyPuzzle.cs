/*
 * Per-role data of the 拉力赛拼图 theme: a Theme with no fields of its own.
 */
namespace ETModel
{
    /// <summary>
    /// 拉力赛拼图
    /// </summary>
    public class RallyPuzzle : Theme
    {
        public RallyPuzzle(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
