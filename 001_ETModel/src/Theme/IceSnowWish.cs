/*
 * Per-role data of the 冰雪许愿 theme: a Theme that keeps SelectBonus as an integer under p1.
 */
namespace ETModel
{
    /// <summary>
    /// 冰雪许愿
    /// </summary>
    public class IceSnowWish : Theme
    {
        public int SelectBonus
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        public IceSnowWish(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
