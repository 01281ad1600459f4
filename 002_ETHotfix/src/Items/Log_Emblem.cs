using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The game's own log of emblems gained and lost: one line of the event log each.
    /// </summary>
    public static class Log_Emblem
    {
        public static void Track(Role role, int classId, int level, int current, int delta, string logFrom, bool isGot)
        {
            Log.Event($"Log_Emblem {role} id={classId} lv={level} cur={current} {(isGot ? "+" : "-")}{delta} from={logFrom}");
        }
    }
}
