/*
 * Rewardable theme entity with no state beyond Theme; construction is forwarded unchanged.
 */
namespace ETModel
{
    /// <summary>
    /// 英雄分段
    /// </summary>
    public class ThemeHeroGrade : Theme, IPlayRewardable
    {
        public ThemeHeroGrade(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
