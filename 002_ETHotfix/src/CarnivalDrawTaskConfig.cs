/*
 * Holds one row of the Theme/CarnivalDrawTaskConfig table: a Group, TaskId and Cond, plus three
 * BonusId/BonusNum pairs. Any getter triggers Initialize. On the first call it reads the nine
 * integer columns through QueryInt, then calls the base Initialize. After that the stored fields
 * are returned with no further reads.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    /// <summary>
    /// 配置类
    /// </summary>
	public class CarnivalDrawTaskConfig : ThemeTaskConfig
	{
        /// <summary>
        /// Group, TaskId and Cond back overrides of ThemeTaskConfig; the six bonus fields back
        /// properties that exist only in this class.
        /// </summary>
        protected int m_Group;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
    #region Generated from Table:Theme/CarnivalDrawTaskConfig
        public override int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public override int TaskId { get { Initialize(); return m_TaskId; } protected set { m_TaskId = value; } }
        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        /// <summary>
        /// There are three bonus pairs, matched by number, so BonusId3 goes with BonusNum3.
        /// </summary>
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
    #endregion //Generated from Table:Theme/CarnivalDrawTaskConfig

        public CarnivalDrawTaskConfig()
        {
            // Set in the constructor, before any column is read, so the flag is already true when
            // Initialize runs.
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // Guards against reading the columns twice and returns false in that case.
            if (m_Initialized)
                return false;

            InitializeGeneratedFields();

            return base.Initialize();
        }

        /// <summary>
        /// Neither inlined nor optimized. Group, TaskId and Cond use the protected setters, and the
        /// bonus values go straight into their fields. Neither path calls Initialize, so there is
        /// no re-entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            Group = QueryInt("Group");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
        }
    }
}
