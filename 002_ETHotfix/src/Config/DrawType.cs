namespace ETHotfix
{
    /// <summary>
    /// Kinds of draws (DrawPropConfig's Type column; the theme draws use Theme).
    /// </summary>
    public enum DrawType
    {
        None = 0,
        Theme,
    }

    /// <summary>
    /// Kinds of draw entries (DrawPropConfig's PropType column).
    /// </summary>
    public enum DrawPropType
    {
        None = 0,
    }
}
