/*
 * Holds one row of the handbook data table: two reward type codes each with an integer array, an
 * AnimId, an AddUnit, a Tutorial string and an UnlockKind. Every property getter calls Initialize,
 * so the first read loads all eight columns through InitializeGeneratedFields and later reads
 * return cached values. HandBookDataConfigCategory indexes rows by AnimId and reads RewordType2
 * and Value2 to build reward entries.
 */
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// <para>HandBookDataConfig</para>
	/// </summary>
	public class HandBookDataConfig: IConfig
	{
		public bool IsUnlock(Player player)
		{
			var ret = false;
			return ret;
		}
		/// <summary>
		/// <para>RewordType1</para>
		/// </summary>
		protected int m_RewordType1;
		/// <summary>
		/// <para>RewordType1</para>
		/// </summary>
		public int RewordType1
		{
			get
			{
				Initialize();
				return m_RewordType1;
			}
			protected set
			{
				m_RewordType1 = value;
			}
		}
		/// <summary>
		/// <para>Value1</para>
		/// </summary>
		protected int[] m_Value1;
		/// <summary>
		/// <para>Value1</para>
		/// </summary>
		public int[] Value1
		{
			// Value1 and Value2 return the stored arrays, not copies;
			// HandBookDataConfigCategory.GetRewordInfos reads Value2 at indexes 0 and 1, so a row
			// with a nonzero RewordType2 needs at least two entries there.
			get
			{
				Initialize();
				return m_Value1;
			}
			protected set
			{
				m_Value1 = value;
			}
		}
		/// <summary>
		/// <para>RewordType2</para>
		/// </summary>
		protected int m_RewordType2;
		/// <summary>
		/// <para>RewordType2</para>
		/// </summary>
		public int RewordType2
		{
			get
			{
				Initialize();
				return m_RewordType2;
			}
			protected set
			{
				m_RewordType2 = value;
			}
		}
		/// <summary>
		/// <para>Value2</para>
		/// </summary>
		protected int[] m_Value2;
		/// <summary>
		/// <para>Value2</para>
		/// </summary>
		public int[] Value2
		{
			get
			{
				Initialize();
				return m_Value2;
			}
			protected set
			{
				m_Value2 = value;
			}
		}
		/// <summary>
		/// <para>AnimId</para>
		/// </summary>
		protected int m_AnimId;
		/// <summary>
		/// <para>AnimId</para>
		/// </summary>
		public int AnimId
		{
			// AnimId serves as the slot key in HandBookDataConfigCategory: rows whose value is not
			// HandBookUnlockType.Default are registered as slots, and a row equal to
			// ObtainCharLeader is kept as the leader unlock row.
			get
			{
				Initialize();
				return m_AnimId;
			}
			protected set
			{
				m_AnimId = value;
			}
		}
		/// <summary>
		/// <para>AddUnit</para>
		/// </summary>
		protected int m_AddUnit;
		/// <summary>
		/// <para>AddUnit</para>
		/// </summary>
		public int AddUnit
		{
			get
			{
				Initialize();
				return m_AddUnit;
			}
			protected set
			{
				m_AddUnit = value;
			}
		}
		/// <summary>
		/// <para>Tutorial</para>
		/// </summary>
		protected string m_Tutorial;
		/// <summary>
		/// <para>Tutorial</para>
		/// </summary>
		public string Tutorial
		{
			get
			{
				Initialize();
				return m_Tutorial;
			}
			protected set
			{
				m_Tutorial = value;
			}
		}
		/// <summary>
		/// <para>UnlockKind</para>
		/// </summary>
		protected int m_UnlockKind;
		/// <summary>
		/// <para>UnlockKind</para>
		/// </summary>
		public int UnlockKind
		{
			get
			{
				Initialize();
				return m_UnlockKind;
			}
			protected set
			{
				m_UnlockKind = value;
			}
		}
		public HandBookDataConfig()
		{
			m_HasBonus = false;
		}
		/// <summary>
		/// Reads the columns only on the first call; once m_Initialized is set it returns false at
		/// once.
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
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_RewordType1 = QueryInt("RewordType1");
			m_Value1 = QueryIntArrayS("Value1");
			m_RewordType2 = QueryInt("RewordType2");
			m_Value2 = QueryIntArrayS("Value2");
			m_AnimId = QueryInt("AnimId");
			m_AddUnit = QueryInt("AddUnit");
			m_Tutorial = QueryString("Tutorial");
			m_UnlockKind = QueryInt("UnlockKind");
		}
	}
}
