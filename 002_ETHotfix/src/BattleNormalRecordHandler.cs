/*
 * Stores Normal battles in two logs: BattleLog_Normal ordered by game time and BattleLog_NormalX
 * ordered by power. Both list keys stay as the base class builds them, so every base step applies:
 * Redis persistence, cached lists, removal and client export. These overrides only map each time
 * or power operation to its log.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 玩法记录类[英雄竞技场] 
    /// </summary>
    public class BattleNormalRecordHandler : ABattleRecordHandler
    {
        protected override BattleType BattleType => BattleType.Normal;

        protected override void ClearByPower()
        {
            BattleLog.Clear<BattleLog_NormalX>();
        }

        protected override void ClearByTime()
        {
            BattleLog.Clear<BattleLog_Normal>();
        }

        /// <summary>
        /// Called by the base Insert only when the power list accepts this power for the group; the
        /// returned id is stored in that list.
        /// </summary>
        protected override string InsertByPower(long group, byte[] bytes, long power)
        {
            return BattleLog.Save<BattleLog_NormalX>(group, bytes, power);
        }

        protected override string InsertByTime(long group, byte[] bytes, long time)
        {
            return BattleLog.Save<BattleLog_Normal>(group, bytes, time);
        }

        protected override ETModel.ETTask<byte[]> QueryByPower(long group, string id)
        {
            return BattleLog.QueryAsBinAsync<BattleLog_NormalX>(group, id);
        }

        protected override ETModel.ETTask<byte[]> QueryByTime(long group, string id)
        {
            return BattleLog.QueryAsBinAsync<BattleLog_Normal>(group, id);
        }

        /// <summary>
        /// Called by the base Remove for each id that the power list dropped.
        /// </summary>
        protected override void RemoveByPower(long group, string id)
        {
            BattleLog.Delete<BattleLog_NormalX>(group, id);
        }

        protected override void RemoveByTime(long group, string id)
        {
            BattleLog.Delete<BattleLog_Normal>(group, id);
        }
    }
}
