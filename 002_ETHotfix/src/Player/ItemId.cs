namespace ETHotfix
{
    /// <summary>
    /// Item class ids the commands name (the values of ItemConfig's fixed ids).
    /// </summary>
    public static class ItemId
    {
        public const int Diamond = 1002;
    }
}
