/*
 * Three int kinds of maze hospital, numbered 1 to 3.
 */
namespace ETHotfix
{
    public class MazeInfoHospitalType
    {
        public const int Base = 1;
        public const int Hp = 2;
        public const int Enemy = 3;
    }
}
