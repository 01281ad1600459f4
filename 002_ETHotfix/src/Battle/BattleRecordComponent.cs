using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// One entry of a report list: the report's id in its store, whose it is, its power and when it
    /// was fought.
    /// </summary>
    public class BattleRecord
    {
        public string Id;
        public string Guid;
        public long Power;
        public int Time;
    }

    /// <summary>
    /// A capped report list of one kind (the time list "Bt…" or the power list "Bp…" of a battle
    /// type), per group: the time list keeps the newest, the power list the strongest.
    /// </summary>
    public class BattleRecords
    {
        public string Key;

        public readonly Dictionary<int, List<BattleRecord>> Groups = new Dictionary<int, List<BattleRecord>>();
    }

    /// <summary>
    /// The battle reports of a game process: the report handlers by battle type and their lists by
    /// key.
    /// </summary>
    public class BattleRecordComponent : SingleComponent<BattleRecordComponent>
    {
        public readonly Dictionary<int, IBattleRecordHandler> Handlers = new Dictionary<int, IBattleRecordHandler>();

        public readonly Dictionary<string, BattleRecords> Records = new Dictionary<string, BattleRecords>();
    }
}
