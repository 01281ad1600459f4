namespace ETHotfix
{
    /// <summary>
    /// A row of an activity task table.
    /// </summary>
    public abstract class ActivityTaskConfig : IConfig
    {
        public virtual int Group { get; protected set; }
        public virtual int No { get; protected set; }
        public virtual int Cond { get; protected set; }
        public virtual int TaskId { get; protected set; }
        public virtual int TaskArg { get; protected set; }
        public virtual string Desc { get; protected set; }
    }

    /// <summary>
    /// The base of the tables whose rows are ActivityTaskConfigs.
    /// </summary>
    public abstract class ActivityTaskConfigCategory : ACategory<ActivityTaskConfig>
    {
    }
}
