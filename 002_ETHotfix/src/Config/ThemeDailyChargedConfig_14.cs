namespace ETHotfix
{
    /// <summary>
    /// A row of Theme/ThemeDailyChargedConfig_14, whose generated row class the first commit lacks: the
    /// table has the columns of its sibling ThemeDailyChargedConfig_13, so its rows read as those do.
    /// </summary>
    public class ThemeDailyChargedConfig_14 : ThemeDailyChargedConfig_13
    {
    }
}
