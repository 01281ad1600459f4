namespace ETHotfix
{
    /// <summary>
    /// The columns of a Theme/YummySynthesisLevelConfig row (the generated half the first commit
    /// lacks): the board group and the best score that earns the row's bonus.
    /// </summary>
    public partial class YummySynthesisLevelConfig
    {
        protected int m_Group;
        protected int m_Score;

        public int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public int Score { get { Initialize(); return m_Score; } protected set { m_Score = value; } }

        public override bool Initialize()
        {
            if (m_Initialized) return false;
            m_Group = QueryInt("Group");
            m_Score = QueryInt("Score");
            return base.Initialize();
        }
    }
}
