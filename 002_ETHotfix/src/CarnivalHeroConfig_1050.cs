/*
 * Pairs a category that points at a theme table with a row type whose members load lazily. The
 * category names CarnivalHeroConfig_1050 as its row class through ConfigType and
 * Theme/CarnivalHeroConfig_1050 as its file through ConfigFile. Once its base EndInit has
 * finished, it stores itself in the static Instance. Each row's getters call Initialize, which on
 * first use fills every field through the Query helpers keyed by column name and then runs the
 * base initialization.
 */
namespace ETHotfix
{
    [ETModel.Config(-1073741568)]
    public class CarnivalHeroConfig_1050Category : ThemeConfigCategory
    {
        /// <summary>
        /// Null before EndInit runs. If more than one category object completes EndInit, the last
        /// one overwrites the earlier ones.
        /// </summary>
        public static CarnivalHeroConfig_1050Category Instance;

        /// <summary>
        /// ConfigType and ConfigFile are what connect this category to the row class declared below
        /// and to its table path.
        /// </summary>
        public override System.Type ConfigType => typeof(CarnivalHeroConfig_1050);

        public override string ConfigFile => "Theme/CarnivalHeroConfig_1050";

        override public void EndInit()
        {
            // Calling base.EndInit first means Instance is set only after the base category's
            // end-of-load work has completed.
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Row class for this category. The first read of any getter loads every column at once.
    /// </summary>
    public class CarnivalHeroConfig_1050 : ThemeConfig
    {
        /// <summary>
        /// These defaults stand until the first getter call runs InitializeGeneratedFields. Reading
        /// the protected fields directly does not start that load.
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
        /// Gives out the stored array itself, so element changes by a caller persist for all later
        /// reads.
        /// </summary>
        public int[] Offset { get { Initialize(); return m_Offset; } protected set { m_Offset = value; } }
        public override string Product { get { Initialize(); return m_Product; } protected set { m_Product = value; } }
        public override int Price { get { Initialize(); return m_Price; } protected set { m_Price = value; } }
        public override string Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
        /// <summary>
        /// Bonus rewards are five independent id/amount column pairs, each 0/0 until the row is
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
        /// m_HasBonus is true from construction onward, whether or not the row has been loaded yet.
        /// </summary>
        public CarnivalHeroConfig_1050()
        {
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // Once m_Initialized is set, repeated getter calls end here with false and the loaded
            // values stay as they are.
            if (m_Initialized) return false;
            // The row is read into the fields before base.Initialize so the base step sees filled
            // values.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        // ---------- *** Protected or Private *** ----------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Writing through properties such as Loops only hits their plain protected setters,
            // which never call Initialize, so the load cannot re-enter itself.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Name = QueryString("Name");
            m_Title = QueryString("Title");
            Reset = QueryInt("Reset");
            Cond = QueryInt("Cond");
            m_FlipY = QueryBoolean("FlipY");
            // The quoted key chooses the column. Editing it changes where m_Offset comes from, not
            // the property name callers use.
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
