/*
 * Per-role data of the 拉力赛对决 theme: arena values packed 16 bits per key under 0h, weaken counts
 * packed 8 bits per key under 0i, and JoinTimes under p1.
 */
namespace ETModel
{
    /// <summary>
    /// 拉力赛对决
    /// </summary>
    public class RallyMatch : Theme
    {
        /// <summary>
        /// 竞技场数据（按键）
        /// </summary>
        public static readonly FragmentValue32 Arena = new FragmentValue32("0h", 16);
        /// <summary>
        /// 削弱次数（按键）
        /// </summary>
        public static readonly FragmentValue32 Weaken = new FragmentValue32("0i", 8);

        public int JoinTimes
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        public RallyMatch(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
