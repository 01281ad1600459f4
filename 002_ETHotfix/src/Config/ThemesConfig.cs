namespace ETHotfix
{
    /// <summary>
    /// A row of the themes table (Theme/ThemesConfig): one theme (event) with its group, gift type,
    /// items and hall score item, with the columns ThemesConfigCategory reads.
    /// </summary>
    public partial class ThemesConfig : IConfig
    {
        protected int m_ThemeId;
        protected int m_GroupId;
        protected string m_GiftType;
        protected string m_ChargeItem;
        protected int[] m_Items;
        protected int m_ScoreItem;
        protected string m_Name;
        protected bool m_Mutex;

        public int ThemeId { get { Initialize(); return m_ThemeId; } protected set { m_ThemeId = value; } }
        public int GroupId { get { Initialize(); return m_GroupId; } protected set { m_GroupId = value; } }
        public string GiftType { get { Initialize(); return m_GiftType; } protected set { m_GiftType = value; } }
        public string ChargeItem { get { Initialize(); return m_ChargeItem; } protected set { m_ChargeItem = value; } }
        public int[] Items { get { Initialize(); return m_Items; } protected set { m_Items = value; } }
        public int ScoreItem { get { Initialize(); return m_ScoreItem; } protected set { m_ScoreItem = value; } }
        public string Name { get { Initialize(); return m_Name; } protected set { m_Name = value; } }
        /// <summary>
        /// The theme's groups exclude each other: the role picks one (Theme.SelectGroup).
        /// </summary>
        public bool Mutex { get { Initialize(); return m_Mutex; } protected set { m_Mutex = value; } }

        public override bool Initialize()
        {
            if (m_Initialized) return false;
            m_ThemeId = QueryInt("ThemeId");
            m_GroupId = QueryInt("GroupId");
            m_GiftType = QueryString("GiftType");
            m_ChargeItem = QueryString("ChargeItem");
            m_Items = QueryIntArray("Items");
            m_ScoreItem = QueryInt("ScoreItem");
            m_Name = QueryString("Name");
            m_Mutex = QueryBoolean("Mutex");
            return base.Initialize();
        }
    }
}
