/*
 * Holds one row of a theme gift table and loads it lazily: each public getter first calls
 * Initialize, which on its first run copies every column into a backing field through QueryInt or
 * QueryString and then calls the base Initialize. The protected setters write straight to the
 * fields and never call Initialize. Beside the overridden base properties, the row carries four
 * bonus id and count pairs.
 */
using System.Runtime.CompilerServices;

using ETModel;

namespace ETHotfix
{
    public  class ThemeSevenGiftConfig_13: ThemeConfig
    {
        /// <summary>
        /// Backing fields hold 0 or null until the fill runs; code in this class that reads them
        /// directly instead of through a getter skips that fill.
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
        /// The bonus properties are not overrides, so a caller needs a reference typed as this
        /// class to reach them.
        /// </summary>
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
        public int BonusId4 { get { Initialize(); return m_BonusId4; } protected set { m_BonusId4 = value; } }
        public int BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set { m_BonusNum4 = value; } }
        public ThemeSevenGiftConfig_13()
        {
            // Sets the inherited m_HasBonus flag to true on every instance at construction, before
            // any column has been read.
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // Once m_Initialized is true, the call returns false and queries nothing; for example,
            // reading Price right after Name reuses the values the Name getter loaded.
            if (m_Initialized)
            {
                return false;
            }

            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// Reading a public getter in here would call Initialize again before base.Initialize has
        /// run, so the fill assigns only through setters and fields.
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
