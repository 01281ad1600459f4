namespace ETHotfix
{
    /// <summary>
    /// A row of Theme/ChainGiftConfig_17041, whose generated row class the first commit lacks: the
    /// table has the columns of its sibling ChainGiftConfig_17040, so its rows read as those do.
    /// </summary>
    public class ChainGiftConfig_17041 : ChainGiftConfig_17040
    {
    }
}
