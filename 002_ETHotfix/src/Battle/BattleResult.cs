using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// What a battle log keeps of a match's result: who fought whom, where, and who won.
    /// </summary>
    public class BattleResult : DData
    {
        /// <summary>
        /// The result of a rally match battle (logDb "RallyMatch").
        /// </summary>
        public static ETTask<BattleResult> GetRallyMatchBattleResult(long guid, string enemy, int round, int no, bool isWin)
        {
            BattleResult result = new BattleResult();
            result.SetLong("guid", guid);
            result.SetString("enemy", enemy);
            result.SetInt("round", round);
            result.SetInt("no", no);
            result.SetBoolean("iswin", isWin);
            return ETTask<BattleResult>.FromResult(result);
        }
    }
}
