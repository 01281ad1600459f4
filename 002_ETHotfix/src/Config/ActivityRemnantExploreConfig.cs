namespace ETHotfix
{
    /// <summary>
    /// A row of Activity/ActivityRemnantExploreConfig (每日探索), whose generated row class the first
    /// commit lacks: a table of the remnant activities, so its rows read as those of its sibling
    /// ActivityRemnantDailySaleConfig do.
    /// </summary>
    public class ActivityRemnantExploreConfig : ActivityRemnantDailySaleConfig
    {
    }
}
