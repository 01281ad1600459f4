/*
 * Integer codes for channels: 0 means none, 1 and 3 to 10 name single channels, and 101 to 105 are
 * custom slots, with no code 2 defined. Nothing here checks for duplicates, so a new constant
 * needs a value not yet used.
 */
namespace ETModel
{
    public class ChannelConstant
    {
        public const int None = 0;

        // 云试玩
        public const int YS = 1;

        public const int DorneTra = 3;

        // Hive
        public const int Hive = 4;

        public const int ZK = 5;
        public const int DorneTra2 = 6;
        /// <summary>
        /// 友盟
        /// </summary>
        public const int YouMeng = 7;
        /// <summary>
        /// 日服
        /// </summary>
        public const int JP = 8;

        /// <summary>
        /// 找量
        /// </summary>
        public const int ZeLiang = 9;

        /// <summary>
        /// Leidian
        /// </summary>
        public const int US = 10;

        /// <summary>
        /// 快游戏
        /// </summary>
        public const int Custom_1 = 101;
        public const int Custom_2 = 102;
        public const int Custom_3 = 103;
        public const int Custom_4 = 104;
        public const int Custom_5 = 105;
    }
}
