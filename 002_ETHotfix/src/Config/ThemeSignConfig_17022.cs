namespace ETHotfix
{
    /// <summary>
    /// A row of Theme/ThemeSignConfig_17022, whose generated row class the first commit lacks: the
    /// table has the columns of its sibling ThemeSignConfig_17009, so its rows read as those do.
    /// </summary>
    public class ThemeSignConfig_17022 : ThemeSignConfig_17009
    {
    }
}
