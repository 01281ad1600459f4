namespace ETModel
{
    /// <summary>
    /// The conditions of the diamond adventure's tasks: Num counts the wheels turned.
    /// </summary>
    public enum DiamondAdventureTaskCondType
    {
        Num = 1,
    }
}
