namespace ETModel
{
    /// <summary>
    /// 可领取免费奖励的活动（标记接口）。
    /// </summary>
    public interface IFreeRewardable
    {
    }
}
