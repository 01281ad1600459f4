namespace ETHotfix
{
    /// <summary>
    /// Kinds of emblems (EmblemConfig's EmblemType column).
    /// </summary>
    public enum EmblemType
    {
        None = 0,
        纹章,
        圣痕,
    }
}
