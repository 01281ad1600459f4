/*
 * Holds one theme daily-charged config entry as typed integers that load lazily. Every public
 * getter first calls Initialize. While m_Initialized is false, Initialize reads each value by key
 * with QueryInt and then defers to the base Initialize. Loops, No, Cond and the four
 * BonusId/BonusNum pairs all share this one load path.
 */
namespace ETHotfix
{
	using System.Runtime.CompilerServices;

	public class ThemeDailyChargedConfig_1001 : ThemeConfig
	{
		/// <summary>
		/// The backing fields stay zero until InitializeGeneratedFields fills them. Code reading
		/// these protected fields directly skips the lazy load that the getters trigger.
		/// </summary>
		protected int m_Loops;
		protected int m_No;
		protected int m_Cond;
		/// <summary>
		/// The four BonusId/BonusNum pairs are filled pair by pair, each from the key with the same
		/// name.
		/// </summary>
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		protected int m_BonusId4;
		protected int m_BonusNum4;

		/// <summary>
		/// Each setter only stores its value and never calls Initialize. This is what lets
		/// InitializeGeneratedFields assign through Loops, No and Cond without recursing.
		/// </summary>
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


		/// <summary>
		/// Only sets the base class's m_HasBonus flag; no entry value is read until a getter or
		/// Initialize runs.
		/// </summary>
		public ThemeDailyChargedConfig_1001()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Returns false without work once m_Initialized is true. Otherwise it fills every field
		/// before calling the base, and returns whatever the base returns.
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

		/// <summary>
		/// These options stop the JIT from inlining or optimizing this method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// The first three values go through the protected setters and the rest are written
			// straight to fields. Both routes give the same result.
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
	}
}
