/*
 * Zero-based zone cup indexes, from Hall (0) to Course (3).
 */
namespace ETHotfix
{
    public class ZoneCupIndex
    {
        //赛事大厅
        public const int Hall = 0;
        //猜冠军
        public const int Guess = 1;
        //竞猜赛
        public const int Competition = 2;
        //赛程表
        public const int Course = 3;
    }
}
