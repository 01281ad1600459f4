namespace ETModel
{
    /// <summary>
    /// 区域探索
    /// </summary>
    public class ThemeRegionSurvey : Theme
    {
        /// <summary>
        /// 确保探索数据存在（没有时建立空的任务表），返回是否可用。
        /// </summary>
        public bool EnsureRegionSurvey()
        {
            if (SurveyClosed)
            {
                return false;
            }
            if (SurveyTaskEntries == null)
            {
                SurveyTaskEntries = new DData();
            }
            return true;
        }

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
