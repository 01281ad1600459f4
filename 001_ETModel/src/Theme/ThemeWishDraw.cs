/*
 * Wish-pool draw state: per-pool draw counts and first-item guarantee flags kept as static
 * fragment and bit-flag views, plus counters under p1 to p9. GetLeftDrawTimes combines three of
 * those counters into the number of draws still available.
 */
namespace ETModel
{
    /// <summary>
    /// 祝愿池
    /// </summary>
    public class ThemeWishDraw : Theme
    {
        /// <summary>
        /// 各卡池抽卡次数（按序号）
        /// </summary>
        public static readonly FragmentValue32 DrawTimesValue = new FragmentValue32("0h", 16);
        /// <summary>
        /// 首次道具保底已触发（按序号）
        /// </summary>
        public static readonly BitFlagValue32 FirstItemGuardValue = new BitFlagValue32("0i", 1);

        /// <summary>
        /// 剩余可抽次数：今日剩余（每日 20 次）、补齐次数和 VIP 次数之和。
        /// </summary>
        public int GetLeftDrawTimes()
        {
            // The daily part is clamped at 0 so overspent daily draws never eat into the other
            // pools. With DailyDrawTimes 8, LeftDrawTimes 5 and VipDrawTimes 2 the result is 12 +
            // 5 + 2 = 19. With DailyDrawTimes 23 the daily part is 0 and the result is 7.
            return System.Math.Max(0, 20 - DailyDrawTimes) + LeftDrawTimes + VipDrawTimes;
        }

        public bool GetLastGuarantee()
        {
            // The last-guarantee flag lives under p9 behind a method pair rather than a property,
            // separate from the FreeDraw flag under p4.
            return GetBoolean("p9");
        }

        public void SetLastGuarantee(bool value)
        {
            SetBoolean("p9", value);
        }

        public int DailyDrawTimes
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        public int LeftDrawTimes
        {
            get { return GetInt("p2"); }
            set { SetInt("p2", value); }
        }

        public int VipDrawTimes
        {
            get { return GetInt("p3"); }
            set { SetInt("p3", value); }
        }

        public bool FreeDraw
        {
            get { return GetBoolean("p4"); }
            set { SetBoolean("p4", value); }
        }

        public int FirstHeroGuardTimes
        {
            get { return GetInt("p5"); }
            set { SetInt("p5", value); }
        }

        public int LastHeroGuardTimes
        {
            get { return GetInt("p6"); }
            set { SetInt("p6", value); }
        }

        public int NextGuardTimes
        {
            get { return GetInt("p7"); }
            set { SetInt("p7", value); }
        }

        public int TenGuardProp
        {
            get { return GetInt("p8"); }
            set { SetInt("p8", value); }
        }

        public ThemeWishDraw(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
