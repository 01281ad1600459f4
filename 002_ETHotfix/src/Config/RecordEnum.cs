namespace ETHotfix
{
    /// <summary>
    /// Record types of the handbook tasks.
    /// </summary>
    public enum RecordEnum
    {
        /// <summary>
        /// A handbook task's reward taken (by task id): the handbook reward record.
        /// </summary>
        RewardId = RecordKey.HandBookReword,
    }
}
