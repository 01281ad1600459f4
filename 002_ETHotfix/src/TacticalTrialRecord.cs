/*
 * Builds the TacticalTrial battle record for the attacker and, when the opponent is a real player,
 * a mirrored defense record for that opponent. The verified battle log is stored through
 * BattleRecordSystem.Record, and the id it returns goes into both records. Each record is sent
 * with Api.LogRecord.Send under "p29", and the attacker's record is returned to the caller.
 */
using ETModel;

namespace ETHotfix
{
    internal static class TacticalTrialRecord
    {
        internal static DData Add(Player player, DData battle, DData verified, DData result)
        {
            DData logDb = verified?.QueryData("logDb");
            // Without a verified logDb nothing is stored or sent, and the caller gets null.
            if (logDb == null)
            {
                return null;
            }
            string id = BattleRecordSystem.Record(SingleComponent<BattleRecordComponent>.Instance, BattleType.TacticalTrial, player.Guid, 0, logDb, 0L);
            // The snapshot may be absent; in that case both display entries are null.
            DData snapshot = battle.QueryData("snapshot");
            DData record = new DData(
                "id", id,
                "group", RadixHelper.UID(player.Guid),
                "type", 59,
                "time", DateMgr.Game.Now,
                "token", battle.QueryLong("token"),
                "version", battle.QueryLong("version"),
                "theme", battle.QueryInt("id"),
                "iswin", result.QueryBoolean("iswin"),
                "defense", false,
                "enemy", battle.QueryString("enemy"),
                "oldRank", result.QueryInt("oldRank"),
                "rank", result.QueryInt("rank"),
                "enemyOldRank", result.QueryInt("enemyOldRank"),
                "enemyRank", result.QueryInt("enemyRank"),
                "display", BuildDisplay(snapshot?.QueryData("eteam")));
            Api.LogRecord.Send("p29", player.Guid, record);
            string enemy = battle.QueryString("enemy");
            // An empty enemy guid or a robot opponent gets no defense record.
            if (!string.IsNullOrEmpty(enemy) && !DestinyArenaConfig.IsDestinyArenaRobotGuid(enemy))
            {
                // Mirror for the defender: the win flag is inverted and the rank pairs are
                // swapped. For example, oldRank 10, rank 8, enemyOldRank 8, enemyRank 10 becomes
                // oldRank 8, rank 10, enemyOldRank 10, enemyRank 8. The display shows the
                // attacker's own team.
                DData defenseRecord = new DData(record);
                defenseRecord.SetBoolean("defense", true);
                defenseRecord.SetBoolean("iswin", !result.QueryBoolean("iswin"));
                defenseRecord.SetString("enemy", player.Guid);
                defenseRecord.SetInt("oldRank", result.QueryInt("enemyOldRank"));
                defenseRecord.SetInt("rank", result.QueryInt("enemyRank"));
                defenseRecord.SetInt("enemyOldRank", result.QueryInt("oldRank"));
                defenseRecord.SetInt("enemyRank", result.QueryInt("rank"));
                defenseRecord.SetData("display", BuildDisplay(snapshot?.QueryData("team")));
                Api.LogRecord.Send("p29", enemy, defenseRecord);
            }
            return record;
        }

        /// <summary>
        /// Returns null for a missing team; the name is read from "Name" first and then from
        /// "name".
        /// </summary>
        private static DData BuildDisplay(DData team)
        {
            if (team == null)
            {
                return null;
            }
            return new DData(
                "name", team.QueryString("Name") ?? team.QueryString("name"),
                "icon", team.QueryInt("Icon"),
                "frame", team.QueryInt("Frame"),
                "title", team.QueryInt("Title"),
                "isLocalName", team.QueryBoolean("isLocalName"));
        }
    }
}
