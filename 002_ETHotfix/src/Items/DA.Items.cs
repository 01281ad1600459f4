/*
 * Sends item events through Track. Each event carries a short event name, a role and a DData of
 * abbreviated keys. Emblem events record the level and skills both before and after the change.
 * Relic, lode unlock and throne events record ids, plus a level or a compose flag.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// DA's events of the item side: emblems, relics, lodes and thrones.
    /// </summary>
    public static partial class DA
    {
        public static void LogEmblem(Player player, int opType, int classId, string index, int quality, int beforeLevel, int level,
            int cost, int emblemValue, string beforeSkills, string skills, string from, string purpose, int amount)
        {
            // The keys blv and lv hold the levels before and after, and bs and s the matching
            // skills.
            Track("emblem", player.Role, new DData("op", opType, "id", classId, "iid", index, "q", quality, "blv", beforeLevel,
                "lv", level, "cost", cost, "ev", emblemValue, "bs", beforeSkills, "s", skills, "from", from, "purpose", purpose,
                "num", amount));
        }

        public static void LogRelic(Player player, RelicEns relic, string purpose)
        {
            Track("relic", player.Role, new DData("id", relic.ClassId, "lv", relic.Level, "purpose", purpose));
        }

        public static void LogMineUnlock(Role role, int lodeId)
        {
            Track("mineunlock", role, new DData("id", lodeId));
        }

        public static void LogThroneGain(ThroneEns throne, bool compose)
        {
            // The role comes from throne.Domain, since no player is passed in.
            Track("thronegain", throne.Domain, new DData("id", throne.ClassId, "iid", throne.Index, "compose", compose));
        }
    }
}
