namespace ETHotfix
{
    /// <summary>
    /// Kinds of function unlocks (SubBuildingConfig's unlock kind column).
    /// </summary>
    public enum UnlockFunctionKey
    {
        None = 0,
        HeroTacticalTrial,
    }
}
