namespace ETHotfix
{
    /// <summary>
    /// The kinds of chips (the ChildType column of a chip item), numbered as the generated
    /// RChipType: 1 unit chips, 2 artifact (collection) chips.
    /// </summary>
    public enum ChipType
    {
        None = RChipType.None,
        Unit = RChipType.RUnitChip,
        Collection = RChipType.RArtifactChip,
    }
}
