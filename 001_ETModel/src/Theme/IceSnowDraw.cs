/*
 * Per-role data of the 冰雪抽奖 theme: a Theme storing the integers DrawCount under p1 and DrawPool
 * under p2.
 */
namespace ETModel
{
    /// <summary>
    /// 冰雪抽奖
    /// </summary>
    public class IceSnowDraw : Theme
    {
        public int DrawCount
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        public int DrawPool
        {
            get { return GetInt("p2"); }
            set { SetInt("p2", value); }
        }

        public IceSnowDraw(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
