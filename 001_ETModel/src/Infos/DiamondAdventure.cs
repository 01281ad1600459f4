namespace ETModel
{
    /// <summary>
    /// The role's diamond adventure: its level, the node it stands on, its state, the diamonds
    /// it won, the task values by condition type ("tv") and the task level claimed by task type
    /// ("tr").
    /// </summary>
    public class DiamondAdventure : IRoleObject
    {
        public override string DataKey => "dadventure";

        public DiamondAdventure(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int Level { get => GetInt("lv", 1); set => SetInt("lv", value); }

        public int InNode { get => GetInt("n"); set => SetInt("n", value); }

        public int State { get => GetInt("st"); set => SetInt("st", value); }

        public int GetDiamond { get => GetInt("gd"); set => SetInt("gd", value); }

        public DData TaskValues { get => GetData("tv"); set => Set("tv", value); }

        public DData TaskRewards { get => GetData("tr"); set => Set("tr", value); }

        public void AddTaskValue(DiamondAdventureTaskCondType type, int value)
        {
            DData values = TaskValues ?? new DData();
            values.AddInt(((int)type).ToString(), value);
            TaskValues = values;
        }

        public int GetTaskRewardValue(int taskType) => TaskRewards?.QueryInt(taskType.ToString()) ?? 0;
    }
}
