/*
 * Extends the custom gift with a selected group number, stored under key p2 so it stays apart from
 * the inherited selection under p1.
 */
namespace ETModel
{
    /// <summary>
    /// 连锁礼包
    /// </summary>
    public class ThemeChainGift : ThemeCustomGift
    {
        public int SelectGroup
        {
            get { return GetInt("p2"); }
            set { SetInt("p2", value); }
        }

        public ThemeChainGift(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
