namespace ETModel
{
    /// <summary>
    /// The role's glory journey: the power it reached there, the progress of each task ("rec":
    /// task id → value) and the level of each task it stands at ("lv": task id → level, 1 before
    /// any claim).
    /// </summary>
    public class GloryJourneyInfo : IRoleObject
    {
        public override string DataKey => "gloryjourney";

        public GloryJourneyInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public long MaxPower { get => GetLong("mp"); set => SetLong("mp", value); }

        public DData Records { get => GetData("rec"); set => Set("rec", value); }

        public DData TaskLevels { get => GetData("lv"); set => Set("lv", value); }

        public long GetRecord(int taskId) => Records?.QueryLong(taskId.ToString()) ?? 0;

        public int GetTaskLevel(int taskId) => TaskLevels?.QueryInt(taskId.ToString(), 1) ?? 1;

        /// <summary>
        /// A level is received once the task stands past it.
        /// </summary>
        public bool IsTaskReceived(int taskId, int level) => GetTaskLevel(taskId) > level;
    }
}
