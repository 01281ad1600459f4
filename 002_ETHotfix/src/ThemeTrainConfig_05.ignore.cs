/*
 * Defines a row with the same four lazily read columns as ThemeTrainConfig. Each getter calls
 * Initialize, which, only while m_Initialized is false, fills No, Cond and the bonus pair from
 * QueryInt by column name and then defers to base.Initialize.
 */
using ETModel;

namespace ETHotfix
{
    public class ThemeTrainConfig_05 : ThemeConfig
    {
        protected int m_No;

        protected int m_Cond;

        protected int m_BonusId1;

        protected int m_BonusNum1;

        public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }

        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }

        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }

        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }

        public ThemeTrainConfig_05()
        {
            this.m_HasBonus = true;
        }

        /// <summary>
        /// Skips loading and returns false on repeat calls. The column strings below must match the
        /// table headers exactly.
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.No = QueryInt("No");
            this.Cond = QueryInt("Cond");
            this.m_BonusId1 = QueryInt("BonusId1");
            this.m_BonusNum1 = QueryInt("BonusNum1");
        }
    }
}
