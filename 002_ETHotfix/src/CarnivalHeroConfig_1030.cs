/*
 * Pairs a category that points at a theme table with a row type whose members load lazily. The
 * category names CarnivalHeroConfig_1030 as its row class through ConfigType and
 * Theme/CarnivalHeroConfig_1030 as its file through ConfigFile. After its base EndInit finishes,
 * it publishes itself through the static Instance. Each row's getters call Initialize, which on
 * first use fills every field through the Query helpers keyed by column name and then runs the
 * base initialization.
 */
namespace ETHotfix
{
    [ETModel.Config(-1073741568)]
    public class CarnivalHeroConfig_1030Category : ThemeConfigCategory
    {
        /// <summary>
        /// Stays null until EndInit runs. With several category objects, the last one to complete
        /// EndInit is the one stored.
        /// </summary>
        public static CarnivalHeroConfig_1030Category Instance;

        /// <summary>
        /// ConfigType and ConfigFile together bind this category to the row class below and to its
        /// table path.
        /// </summary>
        public override System.Type ConfigType => typeof(CarnivalHeroConfig_1030);

        public override string ConfigFile => "Theme/CarnivalHeroConfig_1030";

        override public void EndInit()
        {
            // The base EndInit finishes before Instance is assigned, so nothing reaches the
            // category through Instance while the base end-of-load step is still pending.
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Row class for this category. All columns are loaded together the first time any getter is
    /// read.
    /// </summary>
    public class CarnivalHeroConfig_1030 : ThemeConfig
    {
        /// <summary>
        /// Declared defaults remain until the first getter triggers InitializeGeneratedFields.
        /// Direct reads of these protected fields bypass that load.
        /// </summary>
        protected int m_Loops = 0;
        protected int m_No = 0;
        protected string m_Name = null;
        protected string m_Title;
        protected int m_Reset = 0;
        protected int m_Cond = 0;
        protected bool m_FlipY;
        protected int[] m_Offset;
        protected string m_Product = null;
        protected int m_Price = 0;
        protected string m_Icon = null;
        protected int m_BonusId1 = 0;
        protected int m_BonusNum1 = 0;
        protected int m_BonusId2 = 0;
        protected int m_BonusNum2 = 0;
        protected int m_BonusId3 = 0;
        protected int m_BonusNum3 = 0;
        protected int m_BonusId4 = 0;
        protected int m_BonusNum4 = 0;
        protected int m_BonusId5 = 0;
        protected int m_BonusNum5 = 0;
        public override int Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }
        public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
        public override string Name { get { Initialize(); return m_Name; } protected set { m_Name = value; } }
        public string Title { get { Initialize(); return m_Title; } protected set { m_Title = value; } }
        public override int Reset { get { Initialize(); return m_Reset; } protected set { m_Reset = value; } }
        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        public bool FlipY { get { Initialize(); return m_FlipY; } protected set { m_FlipY = value; } }
        /// <summary>
        /// Returns the same array instance that is stored, so edits to its elements are visible to
        /// every later reader.
        /// </summary>
        public int[] Offset { get { Initialize(); return m_Offset; } protected set { m_Offset = value; } }
        public override string Product { get { Initialize(); return m_Product; } protected set { m_Product = value; } }
        public override int Price { get { Initialize(); return m_Price; } protected set { m_Price = value; } }
        public override string Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
        /// <summary>
        /// Five separate id/amount column pairs carry the bonus rewards. Each pair is 0/0 until
        /// loaded.
        /// </summary>
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
        public int BonusId4 { get { Initialize(); return m_BonusId4; } protected set { m_BonusId4 = value; } }
        public int BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set { m_BonusNum4 = value; } }
        public int BonusId5 { get { Initialize(); return m_BonusId5; } protected set { m_BonusId5 = value; } }
        public int BonusNum5 { get { Initialize(); return m_BonusNum5; } protected set { m_BonusNum5 = value; } }
        /// <summary>
        /// The bonus flag is set at construction, before and regardless of any loading of the row.
        /// </summary>
        public CarnivalHeroConfig_1030()
        {
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // After m_Initialized is set, this returns false without querying the row again, so
            // loaded values are never overwritten.
            if (m_Initialized) return false;
            // Fields are loaded ahead of base.Initialize so the base step finds them populated.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        // ---------- *** Protected or Private *** ----------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // The protected setters used here only store values and never call Initialize, so
            // loading through properties does not recurse.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Name = QueryString("Name");
            m_Title = QueryString("Title");
            Reset = QueryInt("Reset");
            Cond = QueryInt("Cond");
            m_FlipY = QueryBoolean("FlipY");
            // Each key selects the column read. Changing the string alters the data source, not
            // the public member that exposes it.
            m_Offset = QueryIntArrayS("Offset");
            Product = QueryString("Product");
            Price = QueryInt("Price");
            Icon = QueryString("Icon");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId4 = QueryInt("BonusId4");
            m_BonusNum4 = QueryInt("BonusNum4");
            m_BonusId5 = QueryInt("BonusId5");
            m_BonusNum5 = QueryInt("BonusNum5");
        }
    }

}
