/*
 * Reuses the ZoneDestinyArena handler under the TacticalTrial type, but its Clear leaves the
 * BattleLog_ZoneDestinyArena log untouched.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 玩法记录类[千星战 命运竞技场] 
    /// </summary>
    public class BattleTacticalTrialRecordHandler : BattleZoneDestinyArenaRecordHandler
    {
        protected override BattleType BattleType => BattleType.TacticalTrial;

        protected override void ClearByTime()
        {
        }
    }
}
