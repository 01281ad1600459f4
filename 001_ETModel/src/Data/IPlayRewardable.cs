namespace ETModel
{
    /// <summary>
    /// A theme whose rewards are claimed by play.
    /// </summary>
    public interface IPlayRewardable
    {
    }
}
