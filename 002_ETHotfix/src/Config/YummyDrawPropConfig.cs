namespace ETHotfix
{
    /// <summary>
    /// The columns of a Theme/YummyDrawPropConfig row (the generated half the first commit lacks): a
    /// board cell of a group, its kind, its items and amounts, and its dice weight.
    /// </summary>
    public partial class YummyDrawPropConfig
    {
        protected int m_Group;
        protected int m_No;
        protected int m_Type;
        protected int[] m_Items;
        protected int[] m_Nums;
        protected int m_Weight;

        public int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
        public int Type { get { Initialize(); return m_Type; } protected set { m_Type = value; } }
        public int[] Items { get { Initialize(); return m_Items; } protected set { m_Items = value; } }
        public int[] Nums { get { Initialize(); return m_Nums; } protected set { m_Nums = value; } }
        public int Weight { get { Initialize(); return m_Weight; } protected set { m_Weight = value; } }

        public override bool Initialize()
        {
            if (m_Initialized) return false;
            m_Group = QueryInt("Group");
            m_No = QueryInt("No");
            m_Type = QueryInt("Type");
            m_Items = QueryIntArrayS("Items");
            m_Nums = QueryIntArrayS("Nums");
            m_Weight = QueryInt("Weight");
            return base.Initialize();
        }
    }
}
