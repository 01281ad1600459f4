/*
 * Five int states for a challenge, from CLOSE (0) up to SETTLED (4).
 */
namespace ETHotfix
{
    public class ChallengeState
    {
        //关闭状态
        public const int CLOSE   = 0;
        //休息状态
        public const int REST    = 1;
        //待开放状态
        public const int WAITOPEN = 2;
        //开放状态
        public const int OPEN     = 3;
        //内侧结束
        public const int SETTLED   = 4;
    }
}
