/*
 * Records CastlePeak battles only in the BattleLog_CastlePeak log. Both list keys are nulled, so
 * the base class skips its cached lists and Redis steps. Insert writes straight to the log and
 * returns the log id.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 玩法记录类[历练之城 巅峰赛] 
    /// </summary>
    public class BattleCastlePeakRecordHandler : ABattleRecordHandler
    {
        protected override BattleType BattleType => BattleType.CastlePeak;

        /// <summary>
        /// Runs after the base constructor has built the keys. Nulling them makes Restore, Save,
        /// Remove and LoadRecords do nothing on the list side, while Clear still calls ClearByTime.
        /// </summary>
        public BattleCastlePeakRecordHandler()
        {
            KeyForPower = null;
            KeyForTime = null;
        }

        /// <summary>
        /// Bypasses the base list logic; a group of 0 is replaced by RadixHelper.UID(guid).
        /// </summary>
        public override string Insert(string guid, int group, DData data, long power)
        {
            return InsertByTime(group == 0 ? RadixHelper.UID(guid) : group, Filter(data).ToBytes(), power);
        }

        protected override DData Filter(DData data)
        {
            return new DData("r", data, "v", 16L);
        }

        protected override void ClearByPower()
        {
        }

        /// <summary>
        /// Empties the whole log; there is no power store, so ClearByPower does nothing.
        /// </summary>
        protected override void ClearByTime()
        {
            BattleLog.Clear<BattleLog_CastlePeak>();
        }

        protected override string InsertByPower(long group, byte[] bytes, long power)
        {
            throw new NotImplementedException();
        }

        protected override string InsertByTime(long group, byte[] bytes, long time)
        {
            return BattleLog.Save<BattleLog_CastlePeak>(group, bytes, time);
        }

        protected override ETModel.ETTask<byte[]> QueryByPower(long group, string id)
        {
            return null;
        }

        protected override ETModel.ETTask<byte[]> QueryByTime(long group, string id)
        {
            return BattleLog.QueryAsBinAsync<BattleLog_CastlePeak>(group, id);
        }

        protected override void RemoveByPower(long group, string id)
        {
            throw new NotImplementedException();
        }

        protected override void RemoveByTime(long group, string id)
        {
            throw new NotImplementedException();
        }
    }
}
