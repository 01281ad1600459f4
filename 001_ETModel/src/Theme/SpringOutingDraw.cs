/*
 * Per-role data of the 春游抽奖 theme: a Theme storing the integers DrawCount under p1 and DrawPool
 * under p2.
 */
namespace ETModel
{
    /// <summary>
    /// 春游抽奖
    /// </summary>
    public class SpringOutingDraw : Theme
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

        public SpringOutingDraw(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
