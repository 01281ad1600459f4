namespace ETHotfix
{
    /// <summary>
    /// The resource items that systems spend, by item class id.
    /// </summary>
    public enum ResType
    {
        /// <summary>
        /// What engine talents cost (EngineTalentConfig.Cost): the engine's pistons.
        /// </summary>
        EngineTalent = ItemConfig.EnginePiston,
    }
}
