/*
 * Holds one row of a task table: a group, a task id, a condition and up to three bonus id/count
 * pairs, all loaded lazily from the row data. Every property getter calls Initialize. On its first
 * pass, Initialize copies each column through QueryInt and then hands over to the ThemeTaskConfig
 * base. Later reads return the stored values directly.
 */
using ETModel;

namespace ETHotfix
{
    public class RallyMatchTaskConfig: ThemeTaskConfig
    {
        #region JsonFields
        #pragma warning disable 169
        
        /// <summary>
        /// The backing fields stay at 0 until the first property read. That one read fills every
        /// field, not just the one that was asked for.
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
        public override int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public override int TaskId { get { Initialize(); return m_TaskId; } protected set { m_TaskId = value; } }
        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }

        #pragma warning restore 169
        #endregion JsonFields

        public RallyMatchTaskConfig()
        {
            // The inherited bonus flag is set in the constructor, so it is already true before any
            // column is read.
            m_HasBonus = true;
        }
        
        public override bool Initialize() 
        {
            // Once m_Initialized is true, the call returns false and leaves the fields untouched,
            // so repeated property reads cost only this check.
            if (m_Initialized)
            {
                return false;
            }
            // The fields are filled before base.Initialize runs, so the overridden Group, TaskId
            // and Cond already hold this row's values when the base step starts.
            InitializeGeneratedFields();
            return base.Initialize();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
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
