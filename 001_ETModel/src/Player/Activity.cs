namespace ETModel
{
    /// <summary>
    /// An activity of the role (by its config id): the progress it made.
    /// </summary>
    public class Activity : IRoleEntity
    {
        public static Activity Create(DContainer container, string index, DData db, bool isDirty)
        {
            return new Activity(container, index, db, isDirty);
        }

        public int ID { get; private set; }

        public int ProgressValue { get => GetInt("pv"); set => SetInt("pv", value); }

        public Activity(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        protected override void OnCreated()
        {
            ID = int.Parse(Index);
        }

        /// <summary>
        /// When the activity's progress resets next (0: not set).
        /// </summary>
        public long GetResetTime() => GetLong("rt");

        public void AddProgressValue(int value)
        {
            ProgressValue += value;
        }
    }

    /// <summary>
    /// The role's activities by config id.
    /// </summary>
    public class ActivityContainer : ARoleContainer<Activity>
    {
        public override string DataKey => "activities";

        public ActivityContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => Activity.Create(this, index, db, isDirty);
    }
}
