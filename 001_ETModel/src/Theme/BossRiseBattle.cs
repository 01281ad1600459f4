/*
 * A Theme record with no values of its own, used as the base of BossRelayBattle.
 */
namespace ETModel
{
    /// <summary>
    /// BOSS崛起战
    /// </summary>
    public class BossRiseBattle : Theme
    {
        public BossRiseBattle(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
