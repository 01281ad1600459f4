namespace ETModel
{
    /// <summary>
    /// Table tags some generated tables give instead of a number; each stands for the generated
    /// table mask (ConfigAttribute.Generated).
    /// </summary>
    public static class ConfigType
    {
        public const int AppendAll = ConfigAttribute.Generated;
        public const int Bundle = ConfigAttribute.Generated;
        public const int Static = ConfigAttribute.Generated;
        public const int BatchCollect = ConfigAttribute.Generated;
        public const int Server = ConfigAttribute.Generated;
    }

    /// <summary>
    /// The 16-bit form of the table tag: only the server bit of the generated mask.
    /// </summary>
    public enum ConfigAddType : ushort
    {
        HOTFIX = 1 << 8,
        LUA = 1 << 8,
        API = 1 << 8,
    }
}
