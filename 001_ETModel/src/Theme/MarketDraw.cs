/*
 * Per-role data of the 集市抽奖 theme: exchange counts per item number, packed 8 bits each under key
 * 0h, plus the DrawToken integer under p1.
 */
namespace ETModel
{
    /// <summary>
    /// 集市抽奖
    /// </summary>
    public class MarketDraw : Theme
    {
        /// <summary>
        /// 兑换次数（按序号）
        /// </summary>
        public static readonly FragmentValue32 ExchangeFlag = new FragmentValue32("0h", 8);

        /// <summary>
        /// Both helpers pass this theme as the owner to the shared static ExchangeFlag, so each
        /// role's counts are kept in that role's own data.
        /// </summary>
        public int GetExchangeTimes(int no)
        {
            return ExchangeFlag.Get(this, no);
        }

        public void AddExchangeTimes(int no, int num)
        {
            ExchangeFlag.Add(this, no, num);
        }

        public int DrawToken
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        /// <summary>
        /// Per-role data of the 集市星星抽奖 theme: a Theme with no fields of its own.
        /// </summary>
        public MarketDraw(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
