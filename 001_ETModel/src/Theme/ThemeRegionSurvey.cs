/*
 * Survey theme entity with four persisted values. A long sequence sits under p1 and a closed flag
 * under p2. Two DData blocks sit under p3 and p4, read with GetData and written with Set.
 */
namespace ETModel
{
    /// <summary>
    /// 区域探索
    /// </summary>
    public class ThemeRegionSurvey : Theme
    {
        public long SurveySequence
        {
            get { return GetLong("p1"); }
            set { SetLong("p1", value); }
        }

        public bool SurveyClosed
        {
            get { return GetBoolean("p2"); }
            set { SetBoolean("p2", value); }
        }

        public DData SurveyRefresh
        {
            get { return GetData("p3"); }
            set { Set("p3", value); }
        }

        public DData SurveyTaskEntries
        {
            get { return GetData("p4"); }
            set { Set("p4", value); }
        }

        public ThemeRegionSurvey(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
