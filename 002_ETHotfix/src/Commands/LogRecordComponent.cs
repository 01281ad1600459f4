namespace ETHotfix
{
    /// <summary>
    /// 记录日志: the records a role's client reads back by type (LogRecordType: battle reports,
    /// draw records…), kept in the user store under "logrecord:&lt;uid&gt;:&lt;type&gt;" as
    /// {"version", "list"}. Api.LogRecord writes them, LogRecordComponentSystem.LoadRecords reads.
    /// </summary>
    public class LogRecordComponent : SingleComponent<LogRecordComponent>
    {
        public const string KEY_PREFIX = "logrecord:";
    }
}
