namespace ETHotfix
{
    /// <summary>
    /// The kinds of match board (CMD_DICEMAP_SELECT_MATCH "type"): a rival's board, a shooting
    /// board (both taken from another player through the zone) and a destroying board (local).
    /// </summary>
    public static class DiceMapType
    {
        public const int MatchRival = 1;
        public const int Shooting = 2;
        public const int Destroying = 3;
    }

    /// <summary>
    /// Node types of a dice board (DiceMapEventConfig.Type) that have level rows in the random
    /// event table (id = type * 100 + level); Mystery is the type of the mystery buffs' rows.
    /// </summary>
    public enum DiceMapNodeType
    {
        AdvancedLabyrinth = 4,
        WeekChallenge = 5,
        GuardenSite = 6,
        Mystery = 7,
    }

    /// <summary>
    /// Mystery buffs of a roll, the ids of their random event rows.
    /// </summary>
    public enum DiceMapMysteryType
    {
        None = 0,
        MoreRoll = 701,     // 多掷一颗
        Again = 702,        // 原地再掷
        ToEvent = 703,      // 走到事件
        NoCost = 704,       // 不耗骰子
    }

    /// <summary>
    /// Which board a roll is on: the role's own or a match board.
    /// </summary>
    public enum DiceMapLogicType
    {
        NORMAL = 0,
        MATCH = 1,
    }
}
