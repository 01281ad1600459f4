/*
 * Holds one row of the title level task table: the group it belongs to, a task type, a target
 * condition, a task argument and up to three bonus id/count pairs. Group overrides the
 * IntGroupConfig member, so the category collects rows by it. TitleLevelTaskConfigCategory
 * compares a player's progress for TaskType and Args against Cond. Columns load on first property
 * access through Initialize.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	public class TitleLevelTaskConfig : IntGroupConfig
	{
		/// <summary>
		/// Group id the category groups rows by. HasBonus passes a level, and HasPromotion passes
		/// the player's current title level, as this id.
		/// </summary>
		protected int m_Group = default;
        public override int Group
        {
            get { Initialize(); return m_Group; }
            protected set { m_Group = value; }
        }
		
		protected int m_TaskType = default;
        public int TaskType
        {
            get { Initialize(); return m_TaskType; }
            protected set { m_TaskType = value; }
        }
		
		/// <summary>
		/// Target value. HasBonus treats progress at or above Cond as complete.
		/// </summary>
		protected int m_Cond = default;
        public int Cond
        {
            get { Initialize(); return m_Cond; }
            protected set { m_Cond = value; }
        }
		
		/// <summary>
		/// Passed together with TaskType to the player's task progress lookup.
		/// </summary>
		protected int m_Args = default;
        public int Args
        {
            get { Initialize(); return m_Args; }
            protected set { m_Args = value; }
        }
		
		/// <summary>
		/// Three bonus id/count pairs. The row enables bonus handling in its constructor.
		/// </summary>
		protected int m_BonusId1 = default;
        public int BonusId1
        {
            get { Initialize(); return m_BonusId1; }
            protected set { m_BonusId1 = value; }
        }
		
		protected int m_BonusNum1 = default;
        public int BonusNum1
        {
            get { Initialize(); return m_BonusNum1; }
            protected set { m_BonusNum1 = value; }
        }
		
		protected int m_BonusId2 = default;
        public int BonusId2
        {
            get { Initialize(); return m_BonusId2; }
            protected set { m_BonusId2 = value; }
        }
		
		protected int m_BonusNum2 = default;
        public int BonusNum2
        {
            get { Initialize(); return m_BonusNum2; }
            protected set { m_BonusNum2 = value; }
        }
		
		protected int m_BonusId3 = default;
        public int BonusId3
        {
            get { Initialize(); return m_BonusId3; }
            protected set { m_BonusId3 = value; }
        }
		
		protected int m_BonusNum3 = default;
        public int BonusNum3
        {
            get { Initialize(); return m_BonusNum3; }
            protected set { m_BonusNum3 = value; }
        }
		
		/// <summary>
		/// Title task rows carry bonuses, so bonus handling is turned on.
		/// </summary>
		public TitleLevelTaskConfig()
		{
			m_HasBonus = true;
		}
        /// <summary>
        /// Fills the fields and then calls the base Initialize. It returns false without rereading
        /// once m_Initialized is set.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
			InitializeGeneratedFields();
            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// Group is set through its property setter while the other columns write their backing
			// fields directly. Both paths end in the field, since the setter only assigns m_Group.
			Group = this.QueryInt("Group");
		    m_TaskType = this.QueryInt("TaskType");
		    m_Cond = this.QueryInt("Cond");
		    m_Args = this.QueryInt("Args");
		    m_BonusId1 = this.QueryInt("BonusId1");
		    m_BonusNum1 = this.QueryInt("BonusNum1");
		    m_BonusId2 = this.QueryInt("BonusId2");
		    m_BonusNum2 = this.QueryInt("BonusNum2");
		    m_BonusId3 = this.QueryInt("BonusId3");
		    m_BonusNum3 = this.QueryInt("BonusNum3");
        }
	}
}
