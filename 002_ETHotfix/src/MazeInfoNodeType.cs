/*
 * Eight maze node kinds numbered 0 to 7; NullPoint takes 0 and BossPoint the top value.
 */
namespace ETHotfix
{
    public class MazeInfoNodeType
    {
        public const int NullPoint = 0;
        public const int StartPoint = 1;
        public const int BattlePoint = 2;
        public const int RewardPoint = 3;
        public const int HospitalPoint = 4;
        public const int PubPoint = 5;
        public const int ShopPoint = 6;
        public const int BossPoint = 7;
    }
}
