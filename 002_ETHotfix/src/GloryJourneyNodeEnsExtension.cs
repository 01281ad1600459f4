/*
 * Builds the battle team for a journey node. The team stored at the node's TeamIndex in the match
 * team component is copied, flagged IsRobot and turned into a temporary BattleTeamData. The node's
 * power is reduced when it is sneaked.
 */
using ETModel;

namespace ETHotfix
{
    public static class GloryJourneyNodeEnsExtension
    {
        public static DData GetRealTeam(this GloryJourneyNodeEns self)
        {
            DData team = null;

            team = MathTeamSystem.GetTeam(SingleComponent<MatchTeamComponent>.Instance, self.TeamIndex);

            return team;
        }

        public static DData GetTeamDb(this GloryJourneyNodeEns self)
        {
            DData team = null;
            var oriTeam = self.GetRealTeam();
            if (oriTeam != null && oriTeam.Count > 0)
            {
                //这里copy数据，不影响原数据
                team = new DData();
                DDataHelper.CopyEx(team, oriTeam);
            }
            else
            {
                Log.Error($"【海岛奇兵】找不到队伍数据：{self.IID}");
                return null;
            }
            // The flag is set on the copy only; a missing or empty team has already been logged
            // and returned as null.
            team.SetBoolean("IsRobot", true);
            return team;
        }

        public static BattleTeamData CreateBattleTeam(this GloryJourneyNodeEns self)
        {
            var team = self.GetTeamDb();
            if (team == null)
                return null;
            var bteam = TeamData.CreateTempTeam(team);
            return bteam;
        }
        public static long GetPower(this GloryJourneyNodeEns self)
        {
            long power = self.Power;

            if (self.IsSneak)
            {
                // SneakWeak acts as a percentage: with 20, weak is 8000, and a power of 1000
                // becomes 1000 * 8000 / 10000 = 800.
                var weak = (100 - CommonConfig.GloryJourney_SneakWeak) * 100;
                power = power * weak.int_value / 10000;
            }

            return power;
        }
    }
}
