/*
 * Purchasable draw theme entity whose state is five values in the entity's data. Days and the
 * daily, remaining and VIP draw counts are ints under keys p1 to p4. The free-draw flag is a
 * boolean under p5.
 */
namespace ETModel
{
    /// <summary>
    /// 英雄转盘
    /// </summary>
    public class ThemeHeroDraw : Theme, IShopPurchasable
    {
        public int Days
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        public int DailyDrawTimes
        {
            get { return GetInt("p2"); }
            set { SetInt("p2", value); }
        }

        public int LeftDrawTimes
        {
            get { return GetInt("p3"); }
            set { SetInt("p3", value); }
        }

        public int VipDrawTimes
        {
            get { return GetInt("p4"); }
            set { SetInt("p4", value); }
        }

        public bool FreeDraw
        {
            get { return GetBoolean("p5"); }
            set { SetBoolean("p5", value); }
        }

        public ThemeHeroDraw(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
