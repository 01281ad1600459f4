/*
 * Rewardable theme entity; it adds nothing to Theme beyond the marker interface.
 */
namespace ETModel
{
    /// <summary>
    /// 喜好通行证
    /// </summary>
    public class ThemeFavorPass : Theme, IPlayRewardable
    {
        public ThemeFavorPass(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
