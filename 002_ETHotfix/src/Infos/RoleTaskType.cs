namespace ETHotfix
{
    /// <summary>
    /// Task ids a ZodiacAttrConfig row may require (its Task column; RoleOutWarTask is counted by
    /// Role.GetTaskProg with the job as its argument). The first commit names them only, so they take
    /// the ids after TaskType's last.
    /// </summary>
    public static class RoleTaskType
    {
        public const int GodProgress = 1155;

        public const int RoleJobGodprog = 1156;

        public const int RoleOutWarTask = 1157;
    }
}
