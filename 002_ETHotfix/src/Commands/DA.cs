namespace ETHotfix
{
    /// <summary>
    /// 数据平台日志: the analytics events of the data platform. The platform is an outside
    /// service; here each event is one line of the event log ("DA name role {json}"). Each area
    /// writes the Log* members its callers use in its own partial file (DA.Xxx.cs).
    /// </summary>
    public static partial class DA
    {
        public static void Track(string name, Role role, DData data)
        {
            Log.Event($"DA {name} {role} {data.ToJson()}");
        }

        public static void LogFigure(Player player, int type, int id, int opType)
        {
            Track("figure", player.Role, new DData("type", type, "id", id, "op", opType));
        }

        public static void LogPart(Role role, int opType, int partType, int unitId, string iid, int num)
        {
            Track("part", role, new DData("op", opType, "type", partType, "uid", unitId, "iid", iid, "num", num));
        }

        public static void LogDrawPart(Role role, int itemId, int num)
        {
            Track("drawpart", role, new DData("item", itemId, "num", num));
        }

        public static void LogDiceMapRoll(Role role, bool ad, int map, int point, int posIndex)
        {
            Track("dicemaproll", role, new DData("ad", ad, "map", map, "point", point, "pos", posIndex));
        }
    }
}
