/*
 * Rewardable theme entity with no fields of its own; it only forwards construction.
 */
namespace ETModel
{
    /// <summary>
    /// 免费英雄
    /// </summary>
    public class ThemeFreeHero : Theme, IPlayRewardable
    {
        public ThemeFreeHero(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
