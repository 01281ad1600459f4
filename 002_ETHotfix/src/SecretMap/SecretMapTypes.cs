namespace ETHotfix
{
    /// <summary>
    /// The state of a secret map node as the node rules set it (SecretMapInfoSystem.StartNode);
    /// the numbers of SecretMapNodeState.
    /// </summary>
    public enum SecretMapState
    {
        None = 0,
        Doing = 1,      // 进行中
        Complete = 2,   // 已完成, 奖励未领
        Done = 9,       // 结束
    }

    /// <summary>
    /// When an event's rewards are given: at once, when its assignment is taken in, or after its
    /// battle.
    /// </summary>
    public enum SecretMapRewardTime
    {
        Direct = 0,
        WaitDone = 1,
        WaitJump = 2,
    }

    public enum SecretMapTravelType
    {
        None = 0,
        Search = 1,
    }

    public enum SecretMapLandscapeType
    {
        None = 0,
        Transmit = 1,
    }

    public enum SecretMapMonsterType
    {
        Normal = 0,
    }

    public enum SecretMapNestType
    {
        None = 0,
        Over = 1,
        InterGroup = 2,
    }
}
