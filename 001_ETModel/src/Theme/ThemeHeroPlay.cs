namespace ETModel
{
    /// <summary>
    /// 新英雄试玩
    /// </summary>
    public class ThemeHeroPlay : Theme, IPlayRewardable
    {
        /// <summary>
        /// 试玩队伍
        /// </summary>
        public const int THERO_PLAY_TEAM_ID = 33; // TeamConfig.ThemeHero (TeamType.ThemeHeroPlay)

        public ThemeHeroPlay(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
