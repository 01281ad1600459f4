namespace ETHotfix
{
    /// <summary>
    /// Types of the extra messages a reply carries ("_extra"), beside the numbered ones the role
    /// rules use directly (8 records, 39/40 map progress, 42 power…).
    /// </summary>
    public enum PortraitType
    {
        Gold = 101,
        GoldGain = 102,
        Diamond = 103,
        Voucher = 104,
        UnitExp = 105,
        VipLevel = 106,
        AllUnitNum = 107,
    }

    /// <summary>
    /// A role record or container changed: its key and data follow.
    /// </summary>
    public enum RefreshType
    {
        object_ = 111,
        container = 112,
    }

    public enum SmeltType
    {
        Resonance = 121,
    }

    public static class RoleExtraType
    {
        public const int RET_NewUnlock = 131;
        public const int RET_UpdateCharacterList = 132;
    }

    /// <summary>
    /// What of the character list changed (with RoleExtraType.RET_UpdateCharacterList).
    /// </summary>
    public enum CharacterListFlag
    {
        Title = 1,
    }

    public enum CultivatePointAreaType
    {
        Part = 141,
        VIP = 142,
    }

    public enum CultivatePointAreaSpecialType
    {
        Part = 1,
        VIP = 2,
    }

}
