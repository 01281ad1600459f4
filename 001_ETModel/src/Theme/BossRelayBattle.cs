/*
 * Extends BossRiseBattle, which has nothing of its own, with two integer counters kept under keys
 * p1 and p2 of the theme data.
 */
namespace ETModel
{
    /// <summary>
    /// BOSS接力战
    /// </summary>
    public class BossRelayBattle : BossRiseBattle
    {
        public int BuyTimes
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        public int JoinTimes
        {
            get { return GetInt("p2"); }
            set { SetInt("p2", value); }
        }

        public BossRelayBattle(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
