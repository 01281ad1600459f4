/*
 * Per-role data of the 烟花抽奖 theme: a Theme whose collected entries are one-bit flags under key 0h,
 * plus the SGuardCount integer stored under p1.
 */
namespace ETModel
{
    /// <summary>
    /// 烟花抽奖
    /// </summary>
    public class FireworksDraw : Theme
    {
        /// <summary>
        /// 已收集（按序号）
        /// </summary>
        public static readonly BitFlagValue32 CollectedFlag = new BitFlagValue32("0h", 1);

        public int SGuardCount
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        public FireworksDraw(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
