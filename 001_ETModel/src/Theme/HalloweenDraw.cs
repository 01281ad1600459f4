/*
 * Per-role data of the 万圣抽奖 theme: a Theme with no fields of its own.
 */
namespace ETModel
{
    /// <summary>
    /// 万圣抽奖
    /// </summary>
    public class HalloweenDraw : Theme
    {
        public HalloweenDraw(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
