namespace ETHotfix
{
    /// <summary>
    /// Kinds of maze remains (MazeRemainsConfig's Type column).
    /// </summary>
    public enum RemainsType
    {
        None = 0,
        Tech,
        Job,
        Maintain,
    }

    /// <summary>
    /// The pools maze remains are drawn from (MazeRemainsConfig's Pool column).
    /// </summary>
    public enum RemainsPool
    {
        None = 0,
        Pool1,
        Pool2,
        Pool3,
    }
}
