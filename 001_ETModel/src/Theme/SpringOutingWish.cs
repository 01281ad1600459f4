/*
 * Per-role data of the 春游许愿 theme: a Theme that keeps SelectBonus as an integer under p1.
 */
namespace ETModel
{
    /// <summary>
    /// 春游许愿
    /// </summary>
    public class SpringOutingWish : Theme
    {
        public int SelectBonus
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        public SpringOutingWish(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
