/*
 * Three groups of int codes for the diamond adventure: the kinds of stop on a run, the kinds of
 * task, and whether a run has started or ended.
 */
namespace ETHotfix
{
    public class DiamondAdventureType
    {
        //开始
        public const int Start = 0;
        //战斗
        public const int Battle = 1;
        //幸运转盘
        public const int Roulette = 2;
        //宝箱
        public const int Box = 3;
        //boss
        public const int Boss = 4;
    }
    /// <summary>
    /// Task types start at 1, while the other two groups start at 0.
    /// </summary>
    public class DiamondAdvTaskType
    {
        //通关
        public const int Clearance = 1;
        //转帕斯
        public const int Roulette = 2;
        //叶问机
        public const int LotteryMachine = 3;
        //猜数字
        public const int Guess = 4;
        //关卡类型
        public const int Level = 5;
    }

    public class DiamondAdvState
    {
        //开始
        public const int Start = 0;
        //结束
        public const int End = 1;
    }
}
