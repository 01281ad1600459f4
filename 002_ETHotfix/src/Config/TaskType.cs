namespace ETHotfix
{
    /// <summary>
    /// Task ids the role's rules count (RefreshTaskProg/AddTaskRecord) beside TaskPoolConfig's:
    /// the first commit names them only, so they take the ids after TaskPoolConfig's last.
    /// </summary>
    public static class TaskType
    {
        public const int ComposeThrone = 1152;

        public const int DayUnlockThrone = 1153;

        public const int EmergGachaReset = 1154;
    }
}
