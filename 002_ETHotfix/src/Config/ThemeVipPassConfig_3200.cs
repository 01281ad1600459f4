namespace ETHotfix
{
    /// <summary>
    /// A row of Theme/ThemeVipPassConfig_3200, whose generated row class the first commit lacks: the
    /// table has the columns of its sibling ThemeVipPassConfig, so its rows read as those do.
    /// </summary>
    public class ThemeVipPassConfig_3200 : ThemeVipPassConfig
    {
    }
}
