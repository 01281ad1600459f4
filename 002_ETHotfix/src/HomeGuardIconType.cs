/*
 * Guard prep icon kinds, numbered 1 to 3.
 */
namespace ETHotfix
{
    //准备界面的头像道具类型（1防戰神装 2防戰圣物 3防戰王座）
    public class HomeGuardIconType
    {
        public const int HomeGuard = 1;
        public const int Holy = 2;
        public const int Throne = 3;
    }
}
