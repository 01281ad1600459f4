/*
 * Food dice theme state: the die faces that have come up and the tile rewards already claimed are
 * kept as bit flags under 0h and 0i, with a level counter under p1. A round is complete once all
 * six faces are set.
 */
namespace ETModel
{
    /// <summary>
    /// 美食骰子
    /// </summary>
    public class YummyDraw : Theme
    {
        /// <summary>
        /// 已掷出的点数
        /// </summary>
        public static readonly BitFlagValue32 DicedFlag = new BitFlagValue32("0h", 1);
        /// <summary>
        /// 已领取的格子奖励
        /// </summary>
        public static readonly BitFlagValue32 TileBonusFlag = new BitFlagValue32("0i", 1);

        public bool IsDiced(int value)
        {
            return DicedFlag.Check(this, value);
        }

        public void SetDiced(int value, bool flag)
        {
            DicedFlag.Set(this, value, flag);
        }

        /// <summary>
        /// 1–6 点都已掷出。
        /// </summary>
        public bool IsAllDiced()
        {
            // The round is complete when TotalTrue over six flags reaches 6. Rolling a face twice
            // sets the same flag, so repeated faces do not advance the count.
            return DicedFlag.TotalTrue(this, 6) >= 6;
        }

        public void ResetDiced()
        {
            // This clears the same six flags that IsAllDiced counts, so the next round starts
            // empty.
            DicedFlag.Clear(this, 6);
        }

        public void SetTileBonused(int no, bool flag)
        {
            TileBonusFlag.Set(this, no, flag);
        }

        /// <summary>
        /// 清除格子 1–num 的领取标记。
        /// </summary>
        public void ReseTileBonused(int num)
        {
            TileBonusFlag.Clear(this, num);
        }

        public int Level
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        public YummyDraw(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
