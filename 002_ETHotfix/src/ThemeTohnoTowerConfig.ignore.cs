/*
 * Represents one row of a theme table: a loop count, number, condition, level, two star rules and
 * three bonus id and count pairs. Every property loads lazily. Any getter calls Initialize. While
 * m_Initialized is false, Initialize reads each column by name, using QueryInt for scalars and
 * QueryIntArrayS for the two star value columns. It then returns whatever base.Initialize returns.
 * ThemeTohnoTowerConfigCategory names this type as its row type.
 */
using ETModel;

namespace ETHotfix
{
    public class ThemeTohnoTowerConfig : ThemeConfig
    {
        protected int m_Loops;

        protected int m_No;

        protected int m_Cond;

        protected int m_Level;

        protected int m_StarType2;

        /// <summary>
        /// Holds the array returned by QueryIntArrayS, and StarValue2 hands back this same
        /// reference rather than a copy. Changes made through it stay in the record, and the same
        /// holds for m_StarValue3.
        /// </summary>
        protected int[] m_StarValue2;

        protected int m_StarType3;

        protected int[] m_StarValue3;

        protected int m_BonusId1;

        protected int m_BonusNum1;

        protected int m_BonusId2;

        protected int m_BonusNum2;

        protected int m_BonusId3;

        protected int m_BonusNum3;

        /// <summary>
        /// Loops, No and Cond override ThemeConfig members, so callers holding a base reference
        /// also go through the lazy load. Their setters, used during loading, never call
        /// Initialize.
        /// </summary>
        public override int Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }

        public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }

        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }

        public int Level { get { Initialize(); return m_Level; } protected set { m_Level = value; } }

        public int StarType2 { get { Initialize(); return m_StarType2; } protected set { m_StarType2 = value; } }

        public int[] StarValue2 { get { Initialize(); return m_StarValue2; } protected set { m_StarValue2 = value; } }

        public int StarType3 { get { Initialize(); return m_StarType3; } protected set { m_StarType3 = value; } }

        public int[] StarValue3 { get { Initialize(); return m_StarValue3; } protected set { m_StarValue3 = value; } }

        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }

        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }

        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }

        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }

        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }

        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }

        /// <summary>
        /// Sets the inherited m_HasBonus flag at construction, before any column is read. No code
        /// in this class clears it.
        /// </summary>
        public ThemeTohnoTowerConfig()
        {
            this.m_HasBonus = true;
        }

        /// <summary>
        /// Once m_Initialized is set, returns false and skips reloading. On the first call, all
        /// fields are filled before base.Initialize decides the result.
        /// </summary>
        public override bool Initialize()
        {
            if (this.m_Initialized)
            {
                return false;
            }

            this.InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// Reading any property getter here would re-enter Initialize, because the flag checked
        /// there has not changed yet. For the same reason, Loops, No and Cond are assigned through
        /// their setters. The attribute stops the JIT from inlining or optimizing this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.Loops = QueryInt("Loops");
            this.No = QueryInt("No");
            this.Cond = QueryInt("Cond");
            this.m_Level = QueryInt("Level");
            this.m_StarType2 = QueryInt("StarType2");
            this.m_StarValue2 = QueryIntArrayS("StarValue2");
            this.m_StarType3 = QueryInt("StarType3");
            this.m_StarValue3 = QueryIntArrayS("StarValue3");
            this.m_BonusId1 = QueryInt("BonusId1");
            this.m_BonusNum1 = QueryInt("BonusNum1");
            this.m_BonusId2 = QueryInt("BonusId2");
            this.m_BonusNum2 = QueryInt("BonusNum2");
            this.m_BonusId3 = QueryInt("BonusId3");
            this.m_BonusNum3 = QueryInt("BonusNum3");
        }
    }
}
