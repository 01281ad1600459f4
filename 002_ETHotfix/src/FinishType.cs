/*
 * Integer codes for completion: ordinary (0) or sped up (1).
 */
namespace ETHotfix
{
    public static class FinishType
    {
        public const int Common     = 0;//普通完成
        public const int SpeedUp    = 1;//加速完成
    }
}
