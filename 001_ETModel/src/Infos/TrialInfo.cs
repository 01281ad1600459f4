namespace ETModel
{
    /// <summary>
    /// The role's trial valley (兼职冒险): the stand (node) it is in.
    /// </summary>
    public class TrialInfo : IRoleObject
    {
        public override string DataKey => "trial";

        public TrialInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int InStand { get => GetInt("is"); set => SetInt("is", value); }
    }
}
