/*
 * Pairs a config category with its row type. The category reports ThemeSevenGiftConfig_15 as its
 * row type and "Theme/ThemeSevenGiftConfig_15" as its file, and it exposes itself through the
 * static Instance after EndInit. A row loads lazily: every public getter calls Initialize, whose
 * first run copies each column in through QueryInt or QueryString and then calls the base
 * Initialize. Each row carries four bonus id and count pairs.
 */
using System.Runtime.CompilerServices;

using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(-1073741568)]
    public  class ThemeSevenGiftConfig_15Category: ThemeConfigCategory
    {
        /// <summary>
        /// Null until EndInit completes; a second instance that finishes EndInit replaces the first
        /// one here.
        /// </summary>
        static public ThemeSevenGiftConfig_15Category Instance;
        public override System.Type ConfigType
        {
            get { return typeof(ThemeSevenGiftConfig_15); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeSevenGiftConfig_15"; }
        }
        public override void EndInit()
        {
            // Instance is assigned only after base.EndInit returns, so a throw from the base
            // leaves the previous value in place.
            base.EndInit();
            Instance = this;
        }
    }

    public  class ThemeSevenGiftConfig_15: ThemeConfig
    {
        /// <summary>
        /// Until the fill runs, these hold 0 or null; inside this class, read them through the
        /// getters if the loaded values are needed.
        /// </summary>
        protected int m_Loops;
        protected int m_No;
        protected string m_Name;
        protected int m_Reset;
        protected int m_Cond;
        protected string m_Product;
        protected int m_Price;
        protected string m_Icon;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        protected int m_BonusId4;
        protected int m_BonusNum4;
        public override int Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }
        public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
        public override string Name { get { Initialize(); return m_Name; } protected set { m_Name = value; } }
        public override int Reset { get { Initialize(); return m_Reset; } protected set { m_Reset = value; } }
        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        public override string Product { get { Initialize(); return m_Product; } protected set { m_Product = value; } }
        public override int Price { get { Initialize(); return m_Price; } protected set { m_Price = value; } }
        public override string Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
        /// <summary>
        /// The bonus properties are new members rather than overrides, so they are visible only
        /// through a reference of this class's type.
        /// </summary>
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
        public int BonusId4 { get { Initialize(); return m_BonusId4; } protected set { m_BonusId4 = value; } }
        public int BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set { m_BonusNum4 = value; } }
        public ThemeSevenGiftConfig_15()
        {
            // At construction every instance sets the inherited m_HasBonus flag to true, before
            // any column has been queried.
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // With m_Initialized already true, the method returns false and skips all queries; for
            // example, reading Cond after Product reuses the values loaded by the Product getter.
            if (m_Initialized)
            {
                return false;
            }

            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// The JIT is told neither to inline nor to optimize this method. A public getter read in
        /// here would call Initialize again before the base Initialize had run, so only setters and
        /// fields are written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void InitializeGeneratedFields()
        {
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Name = QueryString("Name");
            Reset = QueryInt("Reset");
            Cond = QueryInt("Cond");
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
        }
    }
}
