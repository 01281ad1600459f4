namespace ETModel
{
    /// <summary>
    /// A node of a dice board the role played on: Index is "level_index" (level 0: the match
    /// board). State 1 is done, 2 an event under way; RandomEvent the random event on the node,
    /// MysteryType a mystery mark (702: roll again from here).
    /// </summary>
    public class DiceMapNodeEns : IRoleEntity
    {
        public const int DoneState = 1;

        public int State { get => GetInt("st"); set => SetInt("st", value); }

        public bool IsDone => State == DoneState;

        public int RandomEvent { get => GetInt("re"); set => SetInt("re", value); }

        public int MysteryType { get => GetInt("my"); set => SetInt("my", value); }

        public DiceMapNodeEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        public void SetDone()
        {
            State = DoneState;
        }

        public static string GetIndex(int level, int index) => level + "_" + index;
    }

    public class DiceMapNodeContainer : ARoleContainer<DiceMapNodeEns>
    {
        public override string DataKey => "dmnodes";

        public DiceMapNodeContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => new DiceMapNodeEns(this, index, db, isDirty);
    }
}
