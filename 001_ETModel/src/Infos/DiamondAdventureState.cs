namespace ETModel
{
    /// <summary>
    /// The states of the diamond adventure: Move once a wheel or a box is settled.
    /// </summary>
    public enum DiamondAdventureState
    {
        None = 0,
        Move = 1,
    }
}
