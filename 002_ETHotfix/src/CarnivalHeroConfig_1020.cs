/*
 * Pairs a category that points at a theme table with a row type whose members load lazily. The
 * category names CarnivalHeroConfig_1020 as its row class through ConfigType and
 * Theme/CarnivalHeroConfig_1020 as its file through ConfigFile. After its base EndInit finishes,
 * it stores itself in the static Instance. Each row's getters call Initialize, which on first use
 * fills every field through the Query helpers keyed by column name and then runs the base
 * initialization.
 */
namespace ETHotfix
{
    [ETModel.Config(-1073741568)]
    public class CarnivalHeroConfig_1020Category : ThemeConfigCategory
    {
        /// <summary>
        /// Null until EndInit has run. If EndInit runs on more than one category object, Instance
        /// holds whichever one finished last.
        /// </summary>
        public static CarnivalHeroConfig_1020Category Instance;

        /// <summary>
        /// ConfigType and ConfigFile are the two overrides that tie this category to its row class
        /// and its table path.
        /// </summary>
        public override System.Type ConfigType => typeof(CarnivalHeroConfig_1020);

        public override string ConfigFile => "Theme/CarnivalHeroConfig_1020";

        override public void EndInit()
        {
            // base.EndInit runs first, so Instance is published only after the base category
            // finishes its own end-of-load work. Swapping the two lines would expose the category
            // to static readers before that work is done.
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// Row class built for this category. Its getters load all columns together on first access
    /// rather than one property at a time.
    /// </summary>
    public class CarnivalHeroConfig_1020 : ThemeConfig
    {
        /// <summary>
        /// These defaults hold until the first getter call triggers InitializeGeneratedFields.
        /// Reading the protected fields directly never triggers that load.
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
        /// Hands back the stored array itself, not a copy, so element changes made by a caller
        /// persist for every later reader.
        /// </summary>
        public int[] Offset { get { Initialize(); return m_Offset; } protected set { m_Offset = value; } }
        public override string Product { get { Initialize(); return m_Product; } protected set { m_Product = value; } }
        public override int Price { get { Initialize(); return m_Price; } protected set { m_Price = value; } }
        public override string Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
        /// <summary>
        /// Bonus rewards come as five fixed id/amount pairs, each read from its own column. A pair
        /// reads 0/0 before loading.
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
        /// m_HasBonus is set as soon as the object exists, independent of whether the row has been
        /// loaded.
        /// </summary>
        public CarnivalHeroConfig_1020()
        {
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // Guards against reloading: after m_Initialized is set, this returns false and leaves
            // the loaded values untouched.
            if (m_Initialized) return false;
            // Loading happens before base.Initialize, so anything the base step does can rely on
            // these fields being filled.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        // ---------- *** Protected or Private *** ----------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Assigning through a property such as Loops only runs its protected setter, which
            // never calls Initialize. The load therefore does not re-enter itself.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Name = QueryString("Name");
            m_Title = QueryString("Title");
            Reset = QueryInt("Reset");
            Cond = QueryInt("Cond");
            m_FlipY = QueryBoolean("FlipY");
            // The key string picks the column. Renaming "Offset" here would change the source of
            // m_Offset without changing the public property.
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
