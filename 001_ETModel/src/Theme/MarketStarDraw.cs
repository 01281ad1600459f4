namespace ETModel
{
    /// <summary>
    /// 集市星星抽奖
    /// </summary>
    public class MarketStarDraw : Theme
    {
        /// <summary>
        /// Adds no stored fields; all state comes from the Theme base.
        /// </summary>
        public MarketStarDraw(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
