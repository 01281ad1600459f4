/*
 * Int codes 0 to 9 for sections of player info, one for each module named in the comments.
 */
namespace ETHotfix
{
    public class PlayerInfoType
    {
        //基本信息
        public const int Basic = 0;

        //战队模块
        public const int Team = 1;

        //追忆模块
        public const int Collection = 2;

        //追忆饰品模块
        public const int Shape = 3;

        //主角饰品模块
        public const int MainShape = 4;

        //王座模块
        public const int Relic = 5;

        //十二宫命座模块
        public const int Zodiac = 6;

        //军团模块
        public const int Legion = 7;

        //竞技场阵容模块-K值
        public const int TeamPVP = 8;

        //阵容对比
        public const int Compare = 9;
    }
}
