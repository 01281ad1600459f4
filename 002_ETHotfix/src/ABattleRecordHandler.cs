/*
 * Keeps two record lists for one battle mode: one ordered by time and one ordered by power. Each
 * list is cached in BattleRecordComponent and saved to Redis under its own key. The full battle
 * bytes go to stores that the subclasses supply. Insert serializes the filtered battle once and
 * writes it to the time store, and to the power store if the power list accepts it. It then adds
 * the returned id to the matching list. Within this class only Restore creates the lists, and a
 * subclass that nulls a key turns off every list and Redis step for that side.
 */
using MongoDB.Bson;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 玩法记录类[战斗] 
    /// </summary>
    public abstract class ABattleRecordHandler : IBattleRecordHandler
    {
        /// <summary>
        /// Size limit passed to BattleRecordSystem on restore, on insert and in the power admission
        /// check; subclasses may override it.
        /// </summary>
        protected virtual int Capacity => 5;

        /// <summary>
        /// Numeric id of the battle mode, taken from the subclass's BattleType enum value.
        /// </summary>
        public override int Type => (int)BattleType;

        protected abstract BattleType BattleType { get; }

        protected string KeyForTime { get; set; }

        protected string KeyForPower { get; set; }

        /// <summary>
        /// Builds both keys from the enum name, e.g. BattleType.Normal gives "BtNormal" and
        /// "BpNormal". The abstract BattleType is read before any subclass constructor body runs,
        /// which works because the overrides return constants. Subclass constructors may then set
        /// the keys to null.
        /// </summary>
        public ABattleRecordHandler()
        {
            KeyForTime = $"Bt{BattleType}";
            KeyForPower = $"Bp{BattleType}";
        }

        /// <summary>
        /// Queues one load per list on the caller's MultiTask instead of awaiting here.
        /// </summary>
        public override void Restore(MultiTask task)
        {
            task.Add(DoRestore(KeyForTime));
            task.Add(DoRestore(KeyForPower));
        }

        public override void Save(MultiTask task)
        {
            task.Add(DoSave(KeyForTime));
            task.Add(DoSave(KeyForPower));
        }

        protected async ETTask DoRestore(string key)
        {
            if (key != null)
            {
                // create: true makes the list exist even when Redis holds nothing for the key, so
                // later create: false lookups find it.
                BattleRecords battleRecords = BattleRecordSystem.GetRecords(SingleComponent<BattleRecordComponent>.Instance, key, create: true);
                DData data = await Redis.COMMON.LoadDDataAsync(key);
                BattleRecordSystem.Restore(battleRecords, data, Capacity);
            }
        }

        protected async ETTask DoSave(string key)
        {
            if (key != null)
            {
                // With create: false, a list that was never created is not saved and Redis is left
                // untouched.
                BattleRecords battleRecords = BattleRecordSystem.GetRecords(SingleComponent<BattleRecordComponent>.Instance, key, create: false);
                DData data = battleRecords != null ? BattleRecordSystem.GetForSave(battleRecords) : null;
                // A null snapshot from GetForSave also skips the write.
                if (data != null)
                {
                    await Redis.COMMON.SafeSaveDDataAsync(key, data);
                }
            }
        }

        public override void Clear(MultiTask task)
        {
            task.Add(DoClear(KeyForTime));
            task.Add(DoClear(KeyForPower));
            // The subclass store-wide clears run right after the per-list tasks are queued, not
            // after they finish.
            ClearByTime();
            ClearByPower();
        }

        protected async ETTask DoClear(string key)
        {
            if (key != null)
            {
                BattleRecords battleRecords = BattleRecordSystem.GetRecords(SingleComponent<BattleRecordComponent>.Instance, key, create: false);
                // The cached list is emptied first, then the Redis key holding its saved copy is
                // removed.
                BattleRecordSystem.Clear(battleRecords);
                await Redis.COMMON.SafeRemoveKeyAsync(key);
            }
        }

        public override void Remove(string guid)
        {
            if (KeyForTime != null)
            {
                BattleRecords battleRecords = BattleRecordSystem.GetRecords(SingleComponent<BattleRecordComponent>.Instance, KeyForTime, create: false);
                // BattleRecordSystem.Remove fills this with group-to-id pairs for entries dropped
                // for this guid, and each id is then deleted from the time store. Because the map
                // is keyed by group, at most one id per group is passed on.
                Dictionary<int, string> dictionary = new Dictionary<int, string>();
                BattleRecordSystem.Remove(battleRecords, guid, dictionary);
                foreach (KeyValuePair<int, string> item in dictionary)
                {
                    RemoveByTime(item.Key, item.Value);
                }
            }
            if (KeyForPower != null)
            {
                // Same step for the power list and its store.
                BattleRecords powerRecords = BattleRecordSystem.GetRecords(SingleComponent<BattleRecordComponent>.Instance, KeyForPower, create: false);
                Dictionary<int, string> powerRemoved = new Dictionary<int, string>();
                BattleRecordSystem.Remove(powerRecords, guid, powerRemoved);
                foreach (KeyValuePair<int, string> powerItem in powerRemoved)
                {
                    RemoveByPower(powerItem.Key, powerItem.Value);
                }
            }
        }

        /// <summary>
        /// Builds the client payload: "t" holds the time-list export for the group and "p" the
        /// power-list export. A nulled key leaves its field unset, and a missing list sets it to
        /// null.
        /// </summary>
        public override DData LoadRecords(int group)
        {
            DData result = new DData();
            if (KeyForTime != null)
            {
                BattleRecords timeRecords = BattleRecordSystem.GetRecords(SingleComponent<BattleRecordComponent>.Instance, KeyForTime, create: false);
                result.Set("t", timeRecords != null ? BattleRecordSystem.ExportToClient(timeRecords, group) : null);
            }
            if (KeyForPower != null)
            {
                BattleRecords powerRecords = BattleRecordSystem.GetRecords(SingleComponent<BattleRecordComponent>.Instance, KeyForPower, create: false);
                result.Set("p", powerRecords != null ? BattleRecordSystem.ExportToClient(powerRecords, group) : null);
            }
            return result;
        }

        /// <summary>
        /// Fetches stored battle bytes by id from the power store when byPower is set, otherwise
        /// from the time store.
        /// </summary>
        public override ETTask<byte[]> QueryAsync(long group, string id, bool byPower = false)
        {
            if (byPower)
            {
                return QueryByPower(group, id);
            }
            return QueryByTime(group, id);
        }

        protected abstract ETTask<byte[]> QueryByTime(long group, string id);

        protected abstract ETTask<byte[]> QueryByPower(long group, string id);

        protected abstract string InsertByTime(long group, byte[] bytes, long time);

        protected abstract string InsertByPower(long group, byte[] bytes, long power);

        protected abstract void RemoveByTime(long group, string id);

        protected abstract void RemoveByPower(long group, string id);

        protected abstract void ClearByTime();

        protected abstract void ClearByPower();

        /// <summary>
        /// Wraps the raw battle under "r" together with a fixed "v" value of 16 before
        /// serialization.
        /// </summary>
        protected virtual DData Filter(DData data)
        {
            return new DData("r", data, "v", 16L);
        }

        /// <summary>
        /// Player-facing entry point; subclasses can veto through CheckInsert, which accepts
        /// everything by default.
        /// </summary>
        public virtual void Insert(Player player, int group, DData data, long power)
        {
            if (CheckInsert(player, group))
            {
                Insert(player.Guid, group, data, power);
            }
        }

        public override string Insert(string guid, int group, DData data, long power)
        {
            data = Filter(data);
            // The game clock value orders the time store and is recorded as the time in both
            // lists.
            int now = DateMgr.Game.Now;
            // Serialized once; the same bytes go to both stores.
            byte[] bytes = data.ToBytes();
            if (KeyForTime != null)
            {
                string id = InsertByTime(group, bytes, now);
                // Looked up with create: false, so the list is present only if Restore or another
                // creator made it.
                BattleRecords records = BattleRecordSystem.GetRecords(SingleComponent<BattleRecordComponent>.Instance, KeyForTime, create: false);
                BattleRecordSystem.Insert(records, group, id, guid, power, now, Capacity, isPower: false);
            }
            if (KeyForPower != null)
            {
                BattleRecords powerRecords = BattleRecordSystem.GetRecords(SingleComponent<BattleRecordComponent>.Instance, KeyForPower, create: false);
                // Every battle goes into the time list when it is on. The power store is written only when
                // CheckInsert accepts this power for the group.
                if (BattleRecordSystem.CheckInsert(powerRecords, group, power, Capacity))
                {
                    string powerId = InsertByPower(group, bytes, power);
                    BattleRecordSystem.Insert(powerRecords, group, powerId, guid, power, now, Capacity, isPower: true);
                }
            }
            // Always null here; the subclasses that write straight to a log return the log id
            // instead.
            return null;
        }

        /// <summary>
        /// Hook for per-player rules; the default lets every insert through.
        /// </summary>
        protected virtual bool CheckInsert(Player player, int group)
        {
            return true;
        }
    }
}
