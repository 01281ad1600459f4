namespace ETHotfix
{
    /// <summary>
    /// The columns of a Theme/WishDrawTimesConfig row (the generated half the first commit lacks): the
    /// wish-draw group and the draw count whose bonus the row gives.
    /// </summary>
    public partial class WishDrawTimesConfig
    {
        protected int m_Group;
        protected int m_Times;

        public int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public int Times { get { Initialize(); return m_Times; } protected set { m_Times = value; } }

        public override bool Initialize()
        {
            if (m_Initialized) return false;
            m_Group = QueryInt("Group");
            m_Times = QueryInt("Times");
            return base.Initialize();
        }
    }
}
