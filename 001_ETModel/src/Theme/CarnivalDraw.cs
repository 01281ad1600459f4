/*
 * A Theme record with nothing added; the constructor only passes its arguments on.
 */
namespace ETModel
{
    /// <summary>
    /// 嘉年华抽奖
    /// </summary>
    public class CarnivalDraw : Theme
    {
        public CarnivalDraw(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
