/*
 * Holds one row of a task table as a ThemeTaskConfig whose int columns load lazily on first read.
 * Every getter calls Initialize. While m_Initialized is false, Initialize copies each column into
 * its backing field through QueryInt, looking the column up by name, and then returns
 * base.Initialize. Callers need no separate load step, but QueryInt must be able to answer by the
 * time any property is first read.
 */
using ETModel;

namespace ETHotfix
{
    public class ThemeTimeTaskConfig_4 : ThemeTaskConfig
    {
        protected int m_No;

        protected int m_TaskId;

        protected int m_Cond;

        protected int m_TaskArg;

        protected int m_Reset;

        protected int m_BonusId1;

        protected int m_BonusNum1;

        /// <summary>
        /// No, TaskId, Cond, TaskArg and Reset override base members, so code holding a
        /// ThemeTaskConfig reference still triggers this load. Setters only assign and never call
        /// Initialize.
        /// </summary>
        public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }

        public override int TaskId { get { Initialize(); return m_TaskId; } protected set { m_TaskId = value; } }

        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }

        public override int TaskArg { get { Initialize(); return m_TaskArg; } protected set { m_TaskArg = value; } }

        public override int Reset { get { Initialize(); return m_Reset; } protected set { m_Reset = value; } }

        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }

        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }

        public ThemeTimeTaskConfig_4()
        {
            this.m_HasBonus = true;
        }

        /// <summary>
        /// Once m_Initialized is set, returns false and reloads nothing. Nothing in this class sets
        /// that flag before base.Initialize runs.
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
        /// Each string must match its column name exactly. The attribute keeps the JIT from
        /// inlining or optimizing this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.No = QueryInt("No");
            this.TaskId = QueryInt("TaskId");
            this.Cond = QueryInt("Cond");
            this.TaskArg = QueryInt("TaskArg");
            this.Reset = QueryInt("Reset");
            this.m_BonusId1 = QueryInt("BonusId1");
            this.m_BonusNum1 = QueryInt("BonusNum1");
        }
    }
}
