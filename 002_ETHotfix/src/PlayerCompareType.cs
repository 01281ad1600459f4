/*
 * Int tabs for comparing two players' details, numbered 0 to 11.
 */
namespace ETHotfix
{
    /// <summary>
    /// 玩家详情对比的类型枚举
    /// </summary>
    public class PlayerCompareType
    {
        public const int Hero = 0; // 出战神机多一个替换列表点击事件
        public const int ArkLab = 1;
        public const int Collections = 2;
        public const int Equip = 3;
        public const int Throne = 4;
        public const int Emblem = 5; // 纹章点击事件定制化
        public const int HolyItem = 6; // 放入圣物点击事件
        public const int WorldTree = 7;
        public const int Zodiac = 8;
        public const int Drone = 9; // 无人机
        public const int HeroSpirit = 10; // 星环烙印 
        public const int EngramForge = 11; // 锻造神机

        /// <summary>
        /// Max is one past the last type, so a loop from 0 while below Max visits all twelve. A new
        /// type must take the value 12, and Max must then grow to 13.
        /// </summary>
        public const int Max = 12;
    }
}
