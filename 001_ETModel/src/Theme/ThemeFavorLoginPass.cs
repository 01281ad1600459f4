/*
 * Rewardable theme entity with no added state; construction goes straight to Theme.
 */
namespace ETModel
{
    /// <summary>
    /// 喜好登录通行证
    /// </summary>
    public class ThemeFavorLoginPass : Theme, IPlayRewardable
    {
        public ThemeFavorLoginPass(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
