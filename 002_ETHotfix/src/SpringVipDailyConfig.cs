/*
 * Holds one row of the "Theme/SpringVipDailyConfig" table: Loops, No, Icon and five
 * BonusId/BonusNum pairs. Reading any property first calls Initialize, and the first call that
 * finds m_Initialized false fills all fields through InitializeGeneratedFields before returning
 * the base Initialize result. Later calls return false and skip the queries.
 */
using ETModel;

namespace ETHotfix
{
	public class SpringVipDailyConfig : ThemeConfig
	{
		protected int m_Loops;
		protected int m_No;
		protected string m_Icon;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		protected int m_BonusId4;
		protected int m_BonusNum4;
		protected int m_BonusId5;
		protected int m_BonusNum5;
		/// <summary>
		/// Loops, No and Icon override base members so the lazy load also happens when the row is
		/// used as a ThemeConfig.
		/// </summary>
		public override int Loops
		{
			get { Initialize(); return m_Loops; }
			protected set { m_Loops = value; }
		}
		public override int No
		{
			get { Initialize(); return m_No; }
			protected set { m_No = value; }
		}
		public override string Icon
		{
			get { Initialize(); return m_Icon; }
			protected set { m_Icon = value; }
		}
		/// <summary>
		/// Five id/count slots, where BonusIdN goes with BonusNumN. Each value comes from its own
		/// column, and nothing here checks that both halves of a slot are set.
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
		public int BonusId4
		{
			get { Initialize(); return m_BonusId4; }
			protected set { m_BonusId4 = value; }
		}
		public int BonusNum4
		{
			get { Initialize(); return m_BonusNum4; }
			protected set { m_BonusNum4 = value; }
		}
		public int BonusId5
		{
			get { Initialize(); return m_BonusId5; }
			protected set { m_BonusId5 = value; }
		}
		public int BonusNum5
		{
			get { Initialize(); return m_BonusNum5; }
			protected set { m_BonusNum5 = value; }
		}

		/// <summary>
		/// Declares that this row type carries bonus data. It is set in the constructor, ahead of
		/// any column read.
		/// </summary>
		public SpringVipDailyConfig() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// Repeated calls cost only this check once m_Initialized is true.
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();
			return base.Initialize();
		}

		#region Initialize

		/// <summary>
		/// No inlining or JIT optimization for this method. It writes through setters and fields
		/// only, since a getter would loop back into Initialize.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Loops = this.QueryInt("Loops");
			No = this.QueryInt("No");
			Icon = this.QueryString("Icon");
			// The bonus fields are set directly; the setters above do nothing more than store, so
			// the result is the same.
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId2 = this.QueryInt("BonusId2");
			m_BonusNum2 = this.QueryInt("BonusNum2");
			m_BonusId3 = this.QueryInt("BonusId3");
			m_BonusNum3 = this.QueryInt("BonusNum3");
			m_BonusId4 = this.QueryInt("BonusId4");
			m_BonusNum4 = this.QueryInt("BonusNum4");
			m_BonusId5 = this.QueryInt("BonusId5");
			m_BonusNum5 = this.QueryInt("BonusNum5");
		}

		#endregion
	}
}
