/*
 * Three int placement kinds for heroes, counted from 1.
 */
namespace ETHotfix
{
    //英雄站位类型 
    //  1:地面
    //  2:空中
    //  3:通用（英雄所占格子全部为中排站位）
    public class CatlePosType
    {
        public const int Land = 1;
        public const int Air = 2;
        public const int Middle = 3;
    }
}
