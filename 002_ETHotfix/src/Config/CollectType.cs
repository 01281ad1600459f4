namespace ETHotfix
{
    /// <summary>
    /// Kinds of collection entries (CollectionConfig's Type column); ActivityConfig and
    /// CollectToMultiConfigDic appear only as table tags.
    /// </summary>
    public enum CollectType
    {
        None = 0,
        Common = 1,
        Special = 2,
        Limit = 3,
        ActivityConfig = 4,
        CollectToMultiConfigDic = 5,
    }
}
