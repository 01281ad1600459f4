namespace ETHotfix
{
    /// <summary>
    /// Time constants of the timer tables.
    /// </summary>
    public static partial class FHelper
    {
        public const int SecsOfDay = DateMgr.SECONDS_OF_DAY;
    }
}
