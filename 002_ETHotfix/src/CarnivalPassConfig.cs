/*
 * Exposes one row of a pass table as typed properties that load lazily. Every getter calls
 * Initialize first, and while the row is not yet initialized, Initialize reads each column by name
 * through the Query helpers into protected fields. Once the row is marked initialized, getters
 * just return the stored values. Loops, No and Cond override ThemeConfig members, so code holding
 * the base type gets the same lazy values. The four BonusId/BonusNum pairs exist only on this
 * class.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public class CarnivalPassConfig: ThemeConfig
	{
		/// <summary>
		/// The attribute keeps this method from being inlined or optimized, so it stays a separate
		/// call from Initialize.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Assigning through the property setters here does not recurse, because the setters
			// only store the field and never call Initialize.
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
		}

		protected int m_Loops;

		public override int Loops
		{
			get
			{
				Initialize();
				return m_Loops;
			}
			protected set
			{
				m_Loops = value;
			}
		}
		protected int m_No;

		public override int No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				m_No = value;
			}
		}
		protected int m_Cond;

		public override int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set
			{
				m_Cond = value;
			}
		}
		protected int m_BonusId1;

		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}
		protected int m_BonusNum1;

		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}
		protected int m_BonusId2;

		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}
		protected int m_BonusNum2;

		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}
		protected int m_BonusId3;

		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}
		protected int m_BonusNum3;

		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}
		protected int m_BonusId4;

		public int BonusId4
		{
			get
			{
				Initialize();
				return m_BonusId4;
			}
			protected set
			{
				m_BonusId4 = value;
			}
		}
		protected int m_BonusNum4;

		public int BonusNum4
		{
			get
			{
				Initialize();
				return m_BonusNum4;
			}
			protected set
			{
				m_BonusNum4 = value;
			}
		}

		public CarnivalPassConfig()
		{
			// Set true because rows of this table carry bonus id and count columns.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// When m_Initialized is already true, this returns false and leaves the fields as they
			// are.
			if (m_Initialized)
				return false;

#pragma warning disable
			InitializeGeneratedFields();
#pragma warning restore

			return base.Initialize();
		}
	}
}
