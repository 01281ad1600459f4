namespace ETHotfix
{
    /// <summary>
    /// Extra message of a reply that tells the client which of the role's cultivate data
    /// (CultivateData) to refresh.
    /// </summary>
    public static class CultivateExtraMessageType
    {
        public const int ExtraProperty = 3;
    }

    /// <summary>
    /// The parts of the cultivate data an ExtraProperty message names.
    /// </summary>
    public static class CultivateExtraMessage
    {
        public const int Drone = 1;     // 无人机
    }
}
