namespace ETHotfix
{
    public static partial class DA
    {
        /// <summary>
        /// 钻石大冒险: a settled wheel or box (the week, the level, the node left and reached).
        /// </summary>
        public static void LogDiamondAdventureBattle(Player player, int type, long week, int level, int fromNode, int toNode, bool win)
        {
            Track("diamondadventure", player.Role, new DData("type", type, "week", week, "lv", level, "from", fromNode, "to", toNode, "win", win));
        }
    }
}
