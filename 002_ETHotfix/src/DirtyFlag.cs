/*
 * Int flags that name values to be marked dirty, with Max setting the top of the allowed flag
 * range.
 */
namespace ETHotfix
{
    /// <summary>
    /// HeroPower1 to HeroPower6 take the consecutive values 4 to 9, so the flag for lineup n is
    /// HeroPower + n, for example 3 + 2 = 5 for HeroPower2.
    /// </summary>
    public class DirtyFlag
    {
        //最大阵容值
        public const int MaxPower = 1;
        //赛区阵容值 
        public const int ZoneHeroPower = 2;
        //跨赛区主阵容值
        public const int HeroPower = 3;
        //跨赛区阵容 1
        public const int HeroPower1 = 4;
        //跨赛区阵容 2
        public const int HeroPower2 = 5;
        //跨赛区阵容 3
        public const int HeroPower3 = 6;
        //跨赛区阵容 4
        public const int HeroPower4 = 7;
        //跨赛区阵容 5
        public const int HeroPower5 = 8;
        //跨赛区阵容 6
        public const int HeroPower6 = 9;
        //pvp阵容值
        public const int PvpPower = 10;
        //邮件变脏
        public const int MailDeleted = 11;

        /// <summary>
        /// Max必须保持和最大Flag值一致
        /// </summary>
        public const int Max = 63; 
    }
}
