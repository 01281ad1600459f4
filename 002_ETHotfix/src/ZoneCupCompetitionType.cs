/*
 * Zone cup stages, with None as 0.
 */
namespace ETHotfix
{
    public class ZoneCupCompetitionType
    {
        public const int None = 0;
        //积分赛
        public const int Score = 1;
        //决赛
        public const int Finals = 2;
    }
}
