using ETModel;

namespace ETHotfix
{
    public partial class NormalBattleField
    {
        /// <summary>
        /// Adds the enemy team of a TeamConfig row (its SlotInfos at level lv); returns its HP.
        /// </summary>
        protected long CreateTeamByConfig(TeamConfig config, int lv)
        {
            if (config == null)
            {
                return 0;
            }
            DData team = new DData("TeamType", (int)TeamType, "SlotInfos", BattleHelper.ExchangeDb(config, lv));
            TeamData teamData = AddTeam(team, true);
            long hp = 0;
            foreach (UnitData data in teamData.GetUnitDatas())
            {
                hp += data.Hp;
            }
            BattleInfo.PreloadBattle(false).Coroutine();
            return hp;
        }
    }
}
