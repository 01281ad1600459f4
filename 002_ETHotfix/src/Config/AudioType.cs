namespace ETHotfix
{
    /// <summary>
    /// Kinds of sounds (AudioConfig's AudioType column).
    /// </summary>
    public enum AudioType
    {
        None = 0,
    }
}
