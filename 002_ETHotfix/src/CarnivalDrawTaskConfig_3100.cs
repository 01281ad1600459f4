/*
 * Holds one row of the Theme/CarnivalDrawTaskConfig_3100 table, with the same columns as
 * CarnivalDrawTaskConfig but read from its own table path: Group, TaskId, Cond and three
 * BonusId/BonusNum pairs. Each getter calls Initialize. On the first call it loads all nine
 * integer columns, then calls the base Initialize. Later calls return the stored values.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    /// <summary>
    /// 配置类
    /// </summary>
	public class CarnivalDrawTaskConfig_3100 : ThemeTaskConfig
	{
        /// <summary>
        /// Group, TaskId and Cond back ThemeTaskConfig overrides; the six bonus fields back
        /// properties declared only here.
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
    #region Generated from Table:Theme/CarnivalDrawTaskConfig_3100
        public override int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public override int TaskId { get { Initialize(); return m_TaskId; } protected set { m_TaskId = value; } }
        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        /// <summary>
        /// Bonus entries pair up by number, so BonusId1 goes with BonusNum1 and BonusId2 goes with
        /// BonusNum2.
        /// </summary>
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
    #endregion //Generated from Table:Theme/CarnivalDrawTaskConfig_3100

        public CarnivalDrawTaskConfig_3100()
        {
            // Marks this row as carrying bonus columns before any column is read.
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // If the row is already loaded, this returns false without touching any field.
            if (m_Initialized)
                return false;

            InitializeGeneratedFields();

            return base.Initialize();
        }

        /// <summary>
        /// Neither inlined nor optimized. The overridden values are assigned through protected
        /// setters and the bonus values directly to their fields. Neither path calls Initialize, so
        /// assigning cannot re-enter this method.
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
