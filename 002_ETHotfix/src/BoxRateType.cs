/*
 * Three int modes for how a box's drop chance is worked out.
 */
namespace ETHotfix
{
    public class BoxRateType
    {
        public const int No = 0;
        public const int Calculate = 1; //计算概率
        public const int Rate = 2;      //下层probRate字段值的占比概率
    }
}
