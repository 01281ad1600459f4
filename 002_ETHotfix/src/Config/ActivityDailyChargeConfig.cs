namespace ETHotfix
{
    /// <summary>
    /// A row of Activity/ActivityDailyChargeConfig (连续十日充值), whose generated row class the first
    /// commit lacks: a charge activity of one product and reward a step, so its rows read as those
    /// of its sibling charge table ActivityYMChargeConfig do.
    /// </summary>
    public class ActivityDailyChargeConfig : ActivityYMChargeConfig
    {
    }
}
