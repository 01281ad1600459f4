namespace ETHotfix
{
    /// <summary>
    /// Item class ids the commands name (the values of ItemConfig's fixed ids).
    /// </summary>
    public static class ItemId
    {
        public const int Diamond = 1002;

        //无人机槽位解锁材料
        public const int Wing = 1104;
    }
}
