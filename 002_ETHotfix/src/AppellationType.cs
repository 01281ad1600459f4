/*
 * Three int activation states for an appellation, with TEMP separate from plain on/off.
 */
namespace ETHotfix
{
    public class AppellationType
    {
        //未激活
        public const int NotActive = 0;
        //已激活
        public const int Active = 1;
        //临时激活
        public const int TEMP = 2;
    }
}
