/*
 * Reads a ZodiacAttrConfig row's columns into typed fields on first use. Every property getter
 * first calls Initialize. Once m_Initialized is set, Initialize returns false and the getters read
 * the cached fields. Until then it copies the seven shown columns through the Query helpers and
 * passes on to base.Initialize.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The columns of a ZodiacAttrConfig row: the attribute group and its level, the first
    /// attribute (Attr/Value; Attr2..Attr8 are read by BuildAtts), the cost and the task a level needs.
    /// </summary>
    public partial class ZodiacAttrConfig
    {
        /// <summary>
        /// These fields hold the parsed column values and stay at their defaults until
        /// InitializeGeneratedFields runs.
        /// </summary>
        protected string m_Attr;
        protected Fix64 m_Value;
        protected int m_Group;
        protected int m_Level;
        protected int m_CostNum;
        protected int m_Task;
        protected int m_TaskValue;

        public override string Attr
        {
            // Reading any property parses the row, so callers need no separate Initialize call
            // beforehand.
            get { Initialize(); return m_Attr; }
            protected set { m_Attr = value; }
        }

        public override Fix64 Value
        {
            get { Initialize(); return m_Value; }
            protected set { m_Value = value; }
        }

        public int Group
        {
            get { Initialize(); return m_Group; }
            protected set { m_Group = value; }
        }

        public int Level
        {
            get { Initialize(); return m_Level; }
            protected set { m_Level = value; }
        }

        public int CostNum
        {
            get { Initialize(); return m_CostNum; }
            protected set { m_CostNum = value; }
        }

        public int Task
        {
            get { Initialize(); return m_Task; }
            protected set { m_Task = value; }
        }

        public int TaskValue
        {
            get { Initialize(); return m_TaskValue; }
            protected set { m_TaskValue = value; }
        }

        public override bool Initialize()
        {
            // A row that is already initialized skips parsing and reports false.
            if (m_Initialized)
            {
                return false;
            }
            // The columns are filled before base.Initialize runs, so the fields are set by the
            // time it executes.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// NoInlining and NoOptimization keep this as its own unoptimized method call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_Attr = QueryString("Attr");
            m_Value = QueryFix64("Value");
            m_Group = QueryInt("Group");
            m_Level = QueryInt("Level");
            m_CostNum = QueryInt("CostNum");
            m_Task = QueryInt("Task");
            m_TaskValue = QueryInt("TaskValue");
        }
    }
}
