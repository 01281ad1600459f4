/*
 * Int codes for training camp tiers and for the kind of visit to a camp.
 */
namespace ETHotfix
{
    //军校训练等级
    public class CastleTrainCampLv
    {
        /// <summary>
        /// Smaller numbers mean higher tiers: Top is 1 and Lower4 is 7.
        /// </summary>
        public const int Top = 1;//最高等级
        public const int Senior1 = 2;//高第一层
        public const int Senior2 = 3;//高第二层
        public const int Lower1 = 4;//低第一层
        public const int Lower2 = 5;//低第二层
        public const int Lower3 = 6;//低第三层
        public const int Lower4 = 7;//低第四层
    }

    /// <summary>
    /// Visit kinds count from 0, unlike the tier codes, which count from 1.
    /// </summary>
    public class CastleTrainCampSeek
    {
        public const int Seek = 0;
        public const int Rob = 1;
        public const int Revenge = 2;
    }
}
