namespace ETHotfix
{
    /// <summary>
    /// What unlocks a handbook slot (HandBookDataConfig's AnimId column); Default rows own no slot.
    /// </summary>
    public enum HandBookUnlockType
    {
        Default = 0,
        ObtainCharLeader,
    }
}
