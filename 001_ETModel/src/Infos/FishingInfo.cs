namespace ETModel
{
    /// <summary>
    /// The role's fishing: its fishing level and the fishing tasks whose bonus it took (flags by
    /// task id).
    /// </summary>
    public class FishingInfo : IRoleObject
    {
        private static readonly BitFlagValue s_TaskBonus = new BitFlagValue("tb", 1);

        public override string DataKey => "fishing";

        public FishingInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int FishingLevel { get => GetInt("fl", 1); set => SetInt("fl", value); }

        public bool IsTaskBonused(int taskId) => s_TaskBonus.Check(this, taskId);
    }
}
