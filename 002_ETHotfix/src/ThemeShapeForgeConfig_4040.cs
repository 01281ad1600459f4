/*
 * Pairs a config category with a shape forge row type. The category reports
 * ThemeShapeForgeConfig_4040 as its row type and "Theme/ThemeShapeForgeConfig_4040" as its file,
 * and it exposes itself through the static Instance after EndInit. Each public getter of a row
 * calls Initialize first, and that first call queries every column, Cond2 and four bonus id and
 * count pairs among them, before calling the base Initialize.
 */
using System.Runtime.CompilerServices;

using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(-1073741568)]
    public  class ThemeShapeForgeConfig_4040Category: ThemeConfigCategory
    {
        /// <summary>
        /// Stays null until EndInit completes; when several instances finish, the last one is kept.
        /// </summary>
        static public ThemeShapeForgeConfig_4040Category Instance;
        public override System.Type ConfigType
        {
            get { return typeof(ThemeShapeForgeConfig_4040); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeShapeForgeConfig_4040"; }
        }
        public override void EndInit()
        {
            // Instance is set only after base.EndInit returns; a throw from the base leaves the
            // previous value.
            base.EndInit();
            Instance = this;
        }
    }

    public  class ThemeShapeForgeConfig_4040: ThemeConfig
    {
        /// <summary>
        /// Until the fill runs these are 0 or null, so direct reads inside this class can miss
        /// loaded values.
        /// </summary>
        protected int m_Loops;
        protected int m_No;
        protected int m_Cond;
        protected int m_Cond2;
        protected string m_Product;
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
        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        public override int Cond2 { get { Initialize(); return m_Cond2; } protected set { m_Cond2 = value; } }
        public override string Product { get { Initialize(); return m_Product; } protected set { m_Product = value; } }
        /// <summary>
        /// These are members of this class alone, not overrides, so only a reference of this
        /// class's type reaches them.
        /// </summary>
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
        public int BonusId4 { get { Initialize(); return m_BonusId4; } protected set { m_BonusId4 = value; } }
        public int BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set { m_BonusNum4 = value; } }
        public ThemeShapeForgeConfig_4040()
        {
            // Sets the inherited m_HasBonus flag to true on each instance at construction.
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // Once m_Initialized is true the method returns false and skips every query.
            if (m_Initialized)
            {
                return false;
            }

            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// The JIT is told neither to inline nor to optimize this method. A public getter read here
        /// would call Initialize again before base.Initialize has run, so only setters and fields
        /// are assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void InitializeGeneratedFields()
        {
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Cond = QueryInt("Cond");
            Cond2 = QueryInt("Cond2");
            Product = QueryString("Product");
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
