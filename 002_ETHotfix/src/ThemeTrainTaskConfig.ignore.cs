/*
 * Holds one row of a task table as a ThemeTaskConfig: group, task id, condition, task argument and
 * three bonus id and count pairs, each loaded on first read. Every getter calls Initialize. While
 * m_Initialized is false, Initialize reads all ten columns by name through QueryInt into their
 * fields and then returns base.Initialize. ThemeTrainTaskConfigCategory names this type as its row
 * type.
 */
using ETModel;

namespace ETHotfix
{
    public class ThemeTrainTaskConfig : ThemeTaskConfig
    {
        protected int m_Group;

        protected int m_TaskId;

        protected int m_Cond;

        protected int m_TaskArg;

        protected int m_BonusId1;

        protected int m_BonusNum1;

        protected int m_BonusId2;

        protected int m_BonusNum2;

        protected int m_BonusId3;

        protected int m_BonusNum3;

        /// <summary>
        /// Group, TaskId, Cond and TaskArg override ThemeTaskConfig members. Code holding the base
        /// type still runs this class's lazy load, and the setters never call Initialize.
        /// </summary>
        public override int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }

        public override int TaskId { get { Initialize(); return m_TaskId; } protected set { m_TaskId = value; } }

        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }

        public override int TaskArg { get { Initialize(); return m_TaskArg; } protected set { m_TaskArg = value; } }

        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }

        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }

        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }

        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }

        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }

        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }

        /// <summary>
        /// Sets the inherited m_HasBonus flag at construction, before any column is read.
        /// </summary>
        public ThemeTrainTaskConfig()
        {
            this.m_HasBonus = true;
        }

        /// <summary>
        /// Returns false and reloads nothing once m_Initialized is true. On the first call, every
        /// field is filled before base.Initialize supplies the result.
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
        /// The four overridden columns go through setters and the bonus columns straight to fields;
        /// both only assign. Any getter read here would re-enter Initialize. The attribute stops
        /// JIT inlining and optimization.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.Group = QueryInt("Group");
            this.TaskId = QueryInt("TaskId");
            this.Cond = QueryInt("Cond");
            this.TaskArg = QueryInt("TaskArg");
            this.m_BonusId1 = QueryInt("BonusId1");
            this.m_BonusNum1 = QueryInt("BonusNum1");
            this.m_BonusId2 = QueryInt("BonusId2");
            this.m_BonusNum2 = QueryInt("BonusNum2");
            this.m_BonusId3 = QueryInt("BonusId3");
            this.m_BonusNum3 = QueryInt("BonusNum3");
        }
    }
}
