namespace ETModel
{
    /// <summary>
    /// The role's engram forge: the chips it holds ("chips": iid → {classId, seed}: the seed their
    /// entries are rolled from) and the level of each node of its custom talent tree (a node is
    /// active from level 1).
    /// </summary>
    public class EngramForgeInfo : IRoleObject
    {
        public static readonly FragmentValue CustomLevelValue = new FragmentValue("cl", 8);

        public override string DataKey => "engramforge";

        public EngramForgeInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public DData Chips { get => GetData("chips"); set => Set("chips", value); }

        public int GetCustomLevel(int id) => CustomLevelValue.Get(this, id);

        public bool IsCustomActive(int id) => GetCustomLevel(id) > 0;
    }
}
