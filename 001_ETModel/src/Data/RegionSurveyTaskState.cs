namespace ETModel
{
    /// <summary>
    /// 地区调查任务状态. ETHotfix names Ready Pending and Claimable Finished or Completed.
    /// </summary>
    public enum RegionSurveyTaskState
    {
        Ready = 0,
        Running = 1,
        Claimable = 2,
        ClaimedToday = 3,

        Pending = Ready,
        Finished = Claimable,
        Completed = Claimable,
    }
}
