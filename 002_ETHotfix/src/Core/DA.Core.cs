/*
 * Each method reports one kind of role event (a level up, an artifact's star, a currency, item or
 * equipment change) by calling Track with a fixed event name, the player's Role and a DData of
 * named values. Only Player.Role is read from the player.
 */
namespace ETHotfix
{
    public static partial class DA
    {
        public static void LogLevelUp(Player player, string type, int before, int level)
        {
            Track("levelup", player.Role, new DData("type", type, "before", before, "level", level));
        }

        public static void LogArtifactStarUp(Player player, CollectionEns artifact)
        {
            Track("artifactstar", player.Role, new DData("id", artifact.ID, "star", artifact.Star, "level", artifact.Level));
        }

        /// <summary>
        /// before, delta and current are passed as given. Nothing here checks that before plus
        /// delta equals current.
        /// </summary>
        public static void LogCurrency(Player player, int classId, long before, long delta, long current, string logFrom)
        {
            Track("currency", player.Role, new DData("id", classId, "before", before, "delta", delta, "current", current, "from", logFrom));
        }

        public static void LogItem(Player player, int classId, int current, int delta, string logFrom, bool isGot)
        {
            Track("item", player.Role, new DData("id", classId, "current", current, "delta", delta, "from", logFrom, "got", isGot));
        }

        /// <summary>
        /// classId and index are strings in this event, unlike the int ids of the other events.
        /// </summary>
        public static void LogEquip(Player player, int type, string classId, string index, int delta, string logFrom)
        {
            Track("equip", player.Role, new DData("type", type, "id", classId, "index", index, "delta", delta, "from", logFrom));
        }
    }
}
