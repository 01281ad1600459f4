/*
 * Each Log_ kind derives from LogBase over itself, so Create builds that kind and Log names the
 * line after it. The kinds differ only in their static Track methods, which choose the values that
 * follow the owner and their order.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The game's own logs of what a role got, spent or did (ENABLE_DBLOG): each kind (Log_Gold,
    /// Log_Item…) writes one line of the event log: its name, the owner and the values.
    /// </summary>
    public abstract class LogBase<T> where T : LogBase<T>, new()
    {
        /// <summary>
        /// The self-referencing constraint (T : LogBase&lt;T&gt;, new()) lets the base build the
        /// derived kind. Each call makes a fresh object that holds no state; Log only reads
        /// typeof(T).
        /// </summary>
        public static T Create() => new T();

        /// <summary>
        /// The owner and each value are turned to text by the interpolation and string.Join, and a
        /// null value joins as empty text. Example: Log_Gold.Track with current 500, delta -20,
        /// logFrom "shop", isGot false writes "Log_Gold &lt;role&gt; 500 -20 shop False".
        /// </summary>
        public void Log(object owner, params object[] values)
        {
            ETModel.Log.Event($"{typeof(T).Name} {owner} {string.Join(" ", values)}");
        }
    }

    public class Log_Level : LogBase<Log_Level>
    {
        /// <summary>
        /// Only the role's level goes in, read at the moment of the call.
        /// </summary>
        public static void Track(Role role) => Create().Log(role, role.Level);
    }

    public class Log_Gold : LogBase<Log_Gold>
    {
        public static void Track(Role role, long current, long delta, string logFrom, bool isGot) => Create().Log(role, current, delta, logFrom, isGot);
    }

    public class Log_Diamond : LogBase<Log_Diamond>
    {
        public static void Track(Role role, long current, long delta, string logFrom, bool isGot) => Create().Log(role, current, delta, logFrom, isGot);
    }

    public class Log_Voucher : LogBase<Log_Voucher>
    {
        public static void Track(Role role, long current, long delta, string logFrom, bool isGot) => Create().Log(role, current, delta, logFrom, isGot);
    }

    public class Log_Item : LogBase<Log_Item>
    {
        public static void Track(Role role, int classId, int current, int delta, string logFrom, bool isGot) => Create().Log(role, classId, current, delta, logFrom, isGot);
    }

    public class Log_Artifact : LogBase<Log_Artifact>
    {
        public static void Track(Role role, int classId, int current, int delta, string logFrom, bool isGot) => Create().Log(role, classId, current, delta, logFrom, isGot);
    }

    public class Log_Relic : LogBase<Log_Relic>
    {
        public static void Track(Role role, int classId, int current, int delta, string logFrom, bool isGot) => Create().Log(role, classId, current, delta, logFrom, isGot);
    }

    public class Log_Equip : LogBase<Log_Equip>
    {
        /// <summary>
        /// Equipment adds the level between the class id and current.
        /// </summary>
        public static void Track(Role role, int classId, int level, int current, int delta, string logFrom, bool isGot) => Create().Log(role, classId, level, current, delta, logFrom, isGot);
    }

    public class Log_Unit : LogBase<Log_Unit>
    {
        /// <summary>
        /// Units carry level and quality before current and delta, so a reader of the line must
        /// keep this order.
        /// </summary>
        public static void Track(Role role, int unitId, int level, int quality, int current, int delta, string logFrom, bool isGot) => Create().Log(role, unitId, level, quality, current, delta, logFrom, isGot);
    }

    public class Log_Activity : LogBase<Log_Activity>
    {
        /// <summary>
        /// Log_Activity and Log_Theme write the same values, told apart only by the kind name at
        /// the start of the line.
        /// </summary>
        public static void Track(Role role, int type, int no, bool expired, bool vip) => Create().Log(role, type, no, expired, vip);
    }

    public class Log_Theme : LogBase<Log_Theme>
    {
        public static void Track(Role role, int type, int no, bool expired, bool vip) => Create().Log(role, type, no, expired, vip);
    }

    public class Log_Login : LogBase<Log_Login>
    {
        /// <summary>
        /// Login lines use the Player, not its Role, as the owner.
        /// </summary>
        public static void Track(Player player, int type) => Create().Log(player, type);
    }

    /// <summary>
    /// Log_Charge has no Track of its own; callers can only use Create and Log from the base.
    /// </summary>
    public class Log_Charge : LogBase<Log_Charge>
    {
    }

    public class Log_Rebate : LogBase<Log_Rebate>
    {
        public static void Track(Role role, int id) => Create().Log(role, id);
    }
}
