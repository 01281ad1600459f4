namespace ETHotfix
{
    /// <summary>
    /// A row of Theme/ThemeChargedConfig_4, whose generated row class the first commit lacks: the table
    /// has the columns of its sibling ThemeChargedConfig_3, so its rows read as those do.
    /// </summary>
    public class ThemeChargedConfig_4 : ThemeChargedConfig_3
    {
    }
}
