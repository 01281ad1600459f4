namespace ETModel
{
    /// <summary>
    /// A node of the glory journey's map: the rival team it holds (an index of the match teams),
    /// that team's power and whether the role sneaks up on it.
    /// </summary>
    public class GloryJourneyNodeEns : IRoleEntity
    {
        public long IID { get; private set; }

        public int TeamIndex { get => GetInt("ti"); set => SetInt("ti", value); }

        public long Power { get => GetLong("p"); set => SetLong("p", value); }

        public bool IsSneak { get => GetBoolean("sn"); set => SetBoolean("sn", value); }

        public GloryJourneyNodeEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        protected override void OnCreated()
        {
            IID = Index.UID();
        }
    }
}
