namespace ETModel
{
    /// <summary>
    /// The nodes of the trial valley (兼职冒险) the role passed: node id → finished.
    /// </summary>
    public class TrialNodeContainer : IRoleObject
    {
        public override string DataKey => "trialnodes";

        public TrialNodeContainer(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public bool IsOver(int node) => GetBoolean(node.ToString());
    }
}
