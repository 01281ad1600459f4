namespace ETHotfix
{
    /// <summary>
    /// Kinds of maze rewards (MazeRewardConfig's Type column).
    /// </summary>
    public enum MazeRewardType
    {
        None = 0,
        Gate,
        Dealer,
    }
}
