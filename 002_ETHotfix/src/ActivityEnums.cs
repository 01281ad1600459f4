/*
 * Three groups of int codes for theme activities: how a theme opens, how often it resets, and
 * which popup kind applies. Callers compare against these numbers, so changing a value changes
 * what stored or sent data means.
 */
namespace ETHotfix
{
    public class ThemeOpenType
    {
        public const int None = 0;
        public const int Server = 1;
        public const int Role = 2;
    }

    public class ThemeResetType
    {
        //永久
        public const int Forever = 0;
        //每日
        public const int Daily = 1;
        //每周
        public const int Weekly = 2;
        //每月
        public const int Monthly = 3;
    }

    public class PopupType
    {
        /// <summary>
        /// Unknow is the only negative code, which keeps it apart from None (0) and from every
        /// popup kind from 1 to 17.
        /// </summary>
        public const int Unknow = -1;
        public const int None = 0;
        public const int Main = 1;
        public const int Home = 2;
        public const int Artifact = 3;
        public const int Shape = 4;
        public const int UnitLevel = 5;
        public const int UnitQuality = 6;
        public const int Zodiac = 7;
        public const int Holy = 8;
        public const int Reward = 9;
        public const int Artisan = 10;//神匠引导
        public const int Throne = 11;
        public const int Part = 12;//机甲集结图标
        public const int Awaken = 13;//过载核心
        public const int GloryJourney = 14;//荣耀-征途
        public const int Drone = 15;//无人机
        public const int HeroSpirit = 16;//星环烙印
        public const int PartEx = 17; //部件进化
    }
}
