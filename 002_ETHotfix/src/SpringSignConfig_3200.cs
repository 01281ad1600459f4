/*
 * Holds one theme table row with Group, No, Cond, Desc and three BonusId/BonusNum pairs, loaded
 * lazily. Every getter calls Initialize first. On the first effective call, Initialize copies each
 * column in through InitializeGeneratedFields and then returns the base Initialize result. Once
 * m_Initialized is true, later reads return the cached fields without querying again.
 */
using ETModel;

namespace ETHotfix
{
	public class SpringSignConfig_3200 : ThemeConfig
	{
		protected int m_Group;
		protected int m_No;
		protected int m_Cond;
		protected string m_Desc;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		public override int Group
		{
			// Group, No, Cond and Desc override base members, so reads through a ThemeConfig
			// reference also trigger the lazy load.
			get { Initialize(); return m_Group; }
			protected set { m_Group = value; }
		}
		public override int No
		{
			get { Initialize(); return m_No; }
			protected set { m_No = value; }
		}
		public override int Cond
		{
			get { Initialize(); return m_Cond; }
			protected set { m_Cond = value; }
		}
		public override string Desc
		{
			get { Initialize(); return m_Desc; }
			protected set { m_Desc = value; }
		}
		/// <summary>
		/// BonusIdN and BonusNumN form pairs for N from 1 to 3. Each half comes from its own
		/// column, so a pair only lines up by sharing the same N.
		/// </summary>
		public int BonusId1
		{
			get { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1 = value; }
		}
		public int BonusNum1
		{
			get { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1 = value; }
		}
		public int BonusId2
		{
			get { Initialize(); return m_BonusId2; }
			protected set { m_BonusId2 = value; }
		}
		public int BonusNum2
		{
			get { Initialize(); return m_BonusNum2; }
			protected set { m_BonusNum2 = value; }
		}
		public int BonusId3
		{
			get { Initialize(); return m_BonusId3; }
			protected set { m_BonusId3 = value; }
		}
		public int BonusNum3
		{
			get { Initialize(); return m_BonusNum3; }
			protected set { m_BonusNum3 = value; }
		}

		/// <summary>
		/// Marks the row as carrying bonus data, and does so before any column is read.
		/// </summary>
		public SpringSignConfig_3200() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// Returns false without doing any work once initialized, so the getters can call this
			// on every read.
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();
			return base.Initialize();
		}

		#region Initialize

		/// <summary>
		/// Keeps the JIT from inlining or optimizing this method. Only setters and fields are used
		/// here, because a getter would call Initialize again before this load has returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Group = this.QueryInt("Group");
			No = this.QueryInt("No");
			Cond = this.QueryInt("Cond");
			Desc = this.QueryString("Desc");
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId2 = this.QueryInt("BonusId2");
			m_BonusNum2 = this.QueryInt("BonusNum2");
			m_BonusId3 = this.QueryInt("BonusId3");
			m_BonusNum3 = this.QueryInt("BonusNum3");
		}

		#endregion
	}
}
