namespace ETHotfix
{
    /// <summary>
    /// A row of Theme/ThemeWishDrawConfig_140, whose generated row class the first commit lacks: the
    /// table has the columns of its sibling ThemeWishDrawConfig_1150, so its rows read as those do.
    /// </summary>
    public class ThemeWishDrawConfig_140 : ThemeWishDrawConfig_1150
    {
    }
}
