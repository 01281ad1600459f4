/*
 * Rewardable theme entity; no fields, only a forwarding constructor.
 */
namespace ETModel
{
    /// <summary>
    /// 签到
    /// </summary>
    public class ThemeSign : Theme, IPlayRewardable
    {
        public ThemeSign(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
