namespace ETHotfix
{
    /// <summary>
    /// Item ids the dice board names.
    /// </summary>
    public static class ID
    {
        public static class MetarialItem
        {
            public const int DICE_MAP_DICE = ItemConfig.Dice;  // 骰子
        }
    }
}
