namespace ETModel
{
    /// <summary>
    /// The role's records by RecordKey: a value under its key, or a status bit (IsStatusM types)
    /// packed in the status flags.
    /// </summary>
    public abstract class ARoleRecord : IRoleObject
    {
        private static readonly BitFlagValue s_Status = new BitFlagValue("s", 1);

        protected ARoleRecord(DDomain domain, DData db) : base(domain, db)
        {
        }

        public bool Contains(string key) => DB.ContainsKey(key);

        public bool CheckStatus(int type) => s_Status.Check(this, type);

        public void SetStatus(int type, bool flag) => s_Status.Set(this, type, flag);
    }

    /// <summary>
    /// Records that last.
    /// </summary>
    public class RoleRecord : ARoleRecord
    {
        public override string DataKey => "record";

        public RoleRecord(DDomain domain, DData db = null) : base(domain, db)
        {
        }
    }

    /// <summary>
    /// Records of the day: cleared when the day changes.
    /// </summary>
    public class RoleDailyRecord : ARoleRecord
    {
        public override string DataKey => "drecord";

        public RoleDailyRecord(DDomain domain, DData db = null) : base(domain, db)
        {
        }
    }

    /// <summary>
    /// Records of the week: cleared when the week changes.
    /// </summary>
    public class RoleWeeklyRecord : ARoleRecord
    {
        public override string DataKey => "wrecord";

        public RoleWeeklyRecord(DDomain domain, DData db = null) : base(domain, db)
        {
        }
    }
}
