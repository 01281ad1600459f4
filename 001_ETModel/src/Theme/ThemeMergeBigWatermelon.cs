/*
 * Three-score game entity that adds per-run state: the level, plus counts of shake and buoyancy
 * prop uses and purchases. Its keys p14 to p18 continue after the p1 to p13 used by
 * ThemeScoreGame3, so the two sets never collide.
 */
namespace ETModel
{
    /// <summary>
    /// 合成大西瓜
    /// </summary>
    public class ThemeMergeBigWatermelon : ThemeScoreGame3
    {
        public int RunLevel
        {
            get { return GetInt("p14"); }
            set { SetInt("p14", value); }
        }

        public int RunShakePropTimes
        {
            get { return GetInt("p15"); }
            set { SetInt("p15", value); }
        }

        public int RunBuoyancyPropTimes
        {
            get { return GetInt("p16"); }
            set { SetInt("p16", value); }
        }

        public int RunShakePropBuyTimes
        {
            get { return GetInt("p17"); }
            set { SetInt("p17", value); }
        }

        public int RunBuoyancyPropBuyTimes
        {
            get { return GetInt("p18"); }
            set { SetInt("p18", value); }
        }

        public ThemeMergeBigWatermelon(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
