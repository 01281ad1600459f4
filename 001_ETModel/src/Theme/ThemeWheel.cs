/*
 * Lucky-wheel theme state, read and written as typed properties over keys p1 to p6 of the theme's
 * stored data: the chosen reward, the draw and big-reward counters, a guarantee flag and two
 * nested documents.
 */
namespace ETModel
{
    /// <summary>
    /// 幸运转盘
    /// </summary>
    public class ThemeWheel : Theme
    {
        public int SelectedRewardId
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        public int TotalDrawTimes
        {
            get { return GetInt("p2"); }
            set { SetInt("p2", value); }
        }

        public int TotalBigRewardTimes
        {
            get { return GetInt("p3"); }
            set { SetInt("p3", value); }
        }

        public bool LastNotTriggeredGuarantee
        {
            get { return GetBoolean("p4"); }
            set { SetBoolean("p4", value); }
        }

        /// <summary>
        /// Unlike the counters above, LuckData and BigRewardData hold whole nested documents,
        /// written through the untyped Set.
        /// </summary>
        public DData LuckData
        {
            get { return GetData("p5"); }
            set { Set("p5", value); }
        }

        public DData BigRewardData
        {
            get { return GetData("p6"); }
            set { Set("p6", value); }
        }

        public ThemeWheel(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
