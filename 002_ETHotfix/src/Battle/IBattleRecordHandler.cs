using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The battle reports of one battle type (Type is the BattleType's number): the capped lists
    /// kept in memory and saved to Redis, and the stored reports themselves.
    /// </summary>
    public abstract class IBattleRecordHandler
    {
        public abstract int Type { get; }

        /// <summary>
        /// Loads the lists from Redis (adds its loads to task).
        /// </summary>
        public abstract void Restore(MultiTask task);

        public abstract void Save(MultiTask task);

        public abstract void Clear(MultiTask task);

        /// <summary>
        /// Takes a player's reports out of the lists and the store.
        /// </summary>
        public abstract void Remove(string guid);

        /// <summary>
        /// The lists of a group for a client ("t": by time, "p": by power).
        /// </summary>
        public abstract DData LoadRecords(int group);

        /// <summary>
        /// The stored report (bytes of {"r": report, "v": version}), by time or by power.
        /// </summary>
        public abstract ETTask<byte[]> QueryAsync(long group, string id, bool byPower = false);

        /// <summary>
        /// Stores a player's report in a group; returns the report's id when the handler stores
        /// it directly.
        /// </summary>
        public abstract string Insert(string guid, int group, DData data, long power);

        /// <summary>
        /// The same for a player's numeric guid (as its UID text, the form the handlers read).
        /// </summary>
        public string Insert(long guid, int group, DData data, long power)
        {
            return Insert(RadixHelper.UID(guid), group, data, power);
        }
    }
}
