namespace ETModel
{
    /// <summary>
    /// 奖励取整方式; None (an unset stored value) is refused. ETHotfix names NearestAwayFromZero
    /// Nearest.
    /// </summary>
    public enum RegionSurveyRoundMode
    {
        None = 0,
        Floor = 1,
        Ceiling = 2,
        NearestAwayFromZero = 3,

        Nearest = NearestAwayFromZero,
    }
}
