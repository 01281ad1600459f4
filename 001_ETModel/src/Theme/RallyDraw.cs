/*
 * Per-role data of the 拉力赛抽奖 theme: a Theme with no fields of its own.
 */
namespace ETModel
{
    /// <summary>
    /// 拉力赛抽奖
    /// </summary>
    public class RallyDraw : Theme
    {
        public RallyDraw(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
