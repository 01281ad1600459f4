namespace ETHotfix
{
    /// <summary>
    /// Unlock ids (UnlockConfig rows, Role.IsUnlock) of the dice board.
    /// </summary>
    public static class UnlockID
    {
        public const int Level_DiceMap = 172;   // 骰子棋盘
        public const int DiceMap_Auto = 173;    // 骰子自动
    }
}
