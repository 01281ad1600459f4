namespace ETModel
{
    /// <summary>
    /// The ability a buff stands for (BuffBindAttrConfig's Ability column); None (0) is no tag.
    /// </summary>
    public enum AbilityTag
    {
        None = 0,
    }
}
