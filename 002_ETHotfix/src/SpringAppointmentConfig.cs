/*
 * Theme row for a spring appointment entry, with loop count, number, name, condition, a progress
 * array, a diamond value and one bonus id and amount. Loops, No, Name and Cond override
 * ThemeConfig members, so code holding a ThemeConfig reference sees these values. Each getter
 * calls Initialize, so the row loads on the first read.
 */
using ETModel;
namespace ETHotfix
{
	public class SpringAppointmentConfig: ThemeConfig
	{
		protected int m_Loops;
		public override int Loops { get { Initialize(); return m_Loops;} protected set{ m_Loops = value;} }
		protected int m_No;
		public override int No { get { Initialize(); return m_No;} protected set{ m_No = value;} }
		protected string m_Name;
		public override string Name { get { Initialize(); return m_Name;} protected set{ m_Name = value;} }
		protected int[] m_AddProg;
		public int[] AddProg { get { Initialize(); return m_AddProg;} protected set{ m_AddProg = value;} }
		protected int m_Cond;
		public override int Cond { get { Initialize(); return m_Cond;} protected set{ m_Cond = value;} }
		protected int m_Diamond;
		public int Diamond { get { Initialize(); return m_Diamond;} protected set{ m_Diamond = value;} }
		protected int m_BonusId1;
		public int BonusId1 { get { Initialize(); return m_BonusId1;} protected set{ m_BonusId1 = value;} }
		protected int m_BonusNum1;
		public int BonusNum1 { get { Initialize(); return m_BonusNum1;} protected set{ m_BonusNum1 = value;} }
		public SpringAppointmentConfig() { m_HasBonus = true; }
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
			// Overridden members are assigned through their property setters, which store into
			// this class's m_ fields. AddProg, Diamond and the bonus fields are written to their
			// fields directly.
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Name = QueryString("Name");
			m_AddProg = QueryIntArrayS("AddProg");
			Cond = QueryInt("Cond");
			m_Diamond = QueryInt("Diamond");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}
