/*
 * Per-role data of the 拉力赛竞猜 theme: two kinds of bet coin, daily and total join counts, and one
 * 4-bit bet per round under key 0h. BettingValue extends FragmentValue32 in two ways: it can copy
 * bets in bulk from a FragmentArray32, such as the int array RallyRushModule keeps per guid, and
 * it can count the rounds that already have a bet.
 */
namespace ETModel
{
    /// <summary>
    /// 拉力赛竞猜
    /// </summary>
    public class RallyRush : Theme
    {
        /// <summary>
        /// 每个竞猜币结算成的排行分
        /// </summary>
        public const int _BONUS = 10;
        /// <summary>
        /// 每轮的投注（第 1–30 轮，4 位一个）
        /// </summary>
        public static readonly BettingValue Bettings = new BettingValue("0h", 4);

        /// <summary>
        /// 投注的存法：与 FragmentArray32 的排法相同，可整段复制。
        /// </summary>
        public class BettingValue : FragmentValue32
        {
            public BettingValue(string key, int bits) : base(key, bits)
            {
            }

            /// <summary>
            /// 用 source 的值覆盖全部投注。
            /// </summary>
            public void Copy(DDirtyObject owner, ref FragmentArray32 source)
            {
                // Copies every slot of source, including id 0, so a six-word source at 4 bits
                // writes ids 0 to 47; slots beyond source.Count keep their old values.
                for (int id = 0; id < source.Count; id++)
                {
                    Set(owner, id, source.Get(id));
                }
            }

            /// <summary>
            /// 第 1–num 轮中已投注的轮数。
            /// </summary>
            public int GetNonZeroCount(DDirtyObject owner, int num)
            {
                int count = 0;
                // Starts at id 1 because rounds are numbered from 1, so slot 0 is never counted;
                // num 30 checks ids 1 to 30.
                for (int id = 1; id <= num; id++)
                {
                    if (Get(owner, id) != 0)
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// BetCoin and SeniorBetCoin are separate balances under p1 and p2.
        /// </summary>
        public int BetCoin
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        public int SeniorBetCoin
        {
            get { return GetInt("p2"); }
            set { SetInt("p2", value); }
        }

        public int DailyTimes
        {
            get { return GetInt("p3"); }
            set { SetInt("p3", value); }
        }

        public int JoinTimes
        {
            get { return GetInt("p4"); }
            set { SetInt("p4", value); }
        }

        public RallyRush(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
