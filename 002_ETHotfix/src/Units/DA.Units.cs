/*
 * Sends unit and resonance events through Track, one DData of short keys for each event.
 */
namespace ETHotfix
{
    public static partial class DA
    {
        public static void LogUnit(Player player, UnitEns unit, int opType, int num, string logFrom, int value = 0)
        {
            // value defaults to 0 when the caller has none.
            Track("unit", player.Role, new DData("op", opType, "uid", unit.UnitId, "iid", unit.IID, "q", unit.Quality, "lv", unit.Level, "num", num, "from", logFrom, "value", value));
        }

        public static void LogResonanceUnitLevel(Player player, int level, int oldLevel, int newLevel)
        {
            Track("resonance", player.Role, new DData("lv", level, "old", oldLevel, "new", newLevel));
        }
    }
}
