/*
 * Task row in the spring appointment theme. Group, Icon, TaskId and Cond override ThemeTaskConfig
 * members, and the row adds a VIP bonus with its amount plus three bonus id and amount pairs. All
 * getters call Initialize, so the twelve fields load together on the first read and are reused
 * afterwards.
 */
using ETModel;
namespace ETHotfix
{
	public class SpringAppointmentTaskConfig: ThemeTaskConfig
	{
		protected int m_Group;
		public override int Group { get { Initialize(); return m_Group;} protected set{ m_Group = value;} }
		protected string m_Icon;
		public override string Icon { get { Initialize(); return m_Icon;} protected set{ m_Icon = value;} }
		protected int m_TaskId;
		public override int TaskId { get { Initialize(); return m_TaskId;} protected set{ m_TaskId = value;} }
		protected int m_Cond;
		public override int Cond { get { Initialize(); return m_Cond;} protected set{ m_Cond = value;} }
		protected int m_VipBonus;
		public int VipBonus { get { Initialize(); return m_VipBonus;} protected set{ m_VipBonus = value;} }
		protected int m_VipNum;
		public int VipNum { get { Initialize(); return m_VipNum;} protected set{ m_VipNum = value;} }
		protected int m_BonusId1;
		public int BonusId1 { get { Initialize(); return m_BonusId1;} protected set{ m_BonusId1 = value;} }
		protected int m_BonusNum1;
		public int BonusNum1 { get { Initialize(); return m_BonusNum1;} protected set{ m_BonusNum1 = value;} }
		protected int m_BonusId2;
		public int BonusId2 { get { Initialize(); return m_BonusId2;} protected set{ m_BonusId2 = value;} }
		protected int m_BonusNum2;
		public int BonusNum2 { get { Initialize(); return m_BonusNum2;} protected set{ m_BonusNum2 = value;} }
		protected int m_BonusId3;
		public int BonusId3 { get { Initialize(); return m_BonusId3;} protected set{ m_BonusId3 = value;} }
		protected int m_BonusNum3;
		public int BonusNum3 { get { Initialize(); return m_BonusNum3;} protected set{ m_BonusNum3 = value;} }
		public SpringAppointmentTaskConfig() { m_HasBonus = true; }
		/// <summary>
		/// Once m_Initialized is set, this returns false without touching the fields. Otherwise it
		/// loads the columns and returns base.Initialize's result.
		/// </summary>
		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]/// <summary>
		/// This is a generated function. The data of fields are initialized field by field.
		/// </summary>
		private void InitializeGeneratedFields()
		{
			// Group, Icon, TaskId and Cond go through their override setters into this class's m_
			// fields. The remaining columns are assigned to their fields directly.
			Group = QueryInt("Group");
			Icon = QueryString("Icon");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			// The VIP pair is read from VipBonus and VipNum. Like the bonus slots below, it has no
			// item type column, only an id or value and an amount.
			m_VipBonus = QueryInt("VipBonus");
			m_VipNum = QueryInt("VipNum");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
