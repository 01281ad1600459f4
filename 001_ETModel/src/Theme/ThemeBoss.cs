/*
 * Per-role data of the 世界BOSS theme: BossStep, the damage totals BossDamage and AccuDamage,
 * battles used and bought, and ReceiveStep, each under its own key from p1 to p6.
 */
namespace ETModel
{
    /// <summary>
    /// 世界BOSS
    /// </summary>
    public class ThemeBoss : Theme
    {
        public int BossStep
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        /// <summary>
        /// Both damage totals are stored as longs, so they can go beyond int range.
        /// </summary>
        public long BossDamage
        {
            get { return GetLong("p2"); }
            set { SetLong("p2", value); }
        }

        public long AccuDamage
        {
            get { return GetLong("p3"); }
            set { SetLong("p3", value); }
        }

        public int BattleUse
        {
            get { return GetInt("p4"); }
            set { SetInt("p4", value); }
        }

        public int BattleBuy
        {
            get { return GetInt("p5"); }
            set { SetInt("p5", value); }
        }

        public int ReceiveStep
        {
            get { return GetInt("p6"); }
            set { SetInt("p6", value); }
        }

        public ThemeBoss(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
