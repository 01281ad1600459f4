namespace ETModel
{
    /// <summary>
    /// A row of a theme task table: the task columns the generated row classes override.
    /// </summary>
    public abstract partial class ThemeTaskConfig : IConfig
    {
        public virtual int Group { get; protected set; }
        public virtual int TaskId { get; protected set; }
        public virtual int TaskArg { get; protected set; }
        public virtual int Cond { get; protected set; }
        public virtual int No { get; protected set; }
        public virtual int Reset { get; protected set; }
        public virtual string Desc { get; protected set; }
        public virtual string Worth { get; protected set; }
        public virtual string Icon { get; protected set; }
    }

    /// <summary>
    /// The base of the tables whose rows are ThemeTaskConfigs.
    /// </summary>
    public abstract partial class ThemeTaskConfigCategory : ACategory<ThemeTaskConfig>
    {
    }
}
