/*
 * Holds one row of a rank table: four integers and four integer arrays, each read from the column
 * of the same name. Every getter first calls Initialize, so the first read of any property loads
 * all eight fields at once through InitializeGeneratedFields. Later reads return the cached
 * values. The arrays form two id and number pairs. They are loaded as separate arrays, and nothing
 * here compares their lengths.
 */
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// <para>GodFallRankConfig</para>
	/// </summary>
	public class GodFallRankConfig: IConfig
	{
		/// <summary>
		/// <para>RankMajor</para>
		/// </summary>
		protected int m_RankMajor;
		/// <summary>
		/// <para>RankMajor</para>
		/// </summary>
		public int RankMajor
		{
			get
			{
				Initialize();
				return m_RankMajor;
			}
			protected set
			{
				m_RankMajor = value;
			}
		}
		/// <summary>
		/// <para>RankMinor</para>
		/// </summary>
		protected int m_RankMinor;
		/// <summary>
		/// <para>RankMinor</para>
		/// </summary>
		public int RankMinor
		{
			get
			{
				Initialize();
				return m_RankMinor;
			}
			protected set
			{
				m_RankMinor = value;
			}
		}
		/// <summary>
		/// <para>Min</para>
		/// </summary>
		protected int m_Min;
		/// <summary>
		/// <para>Min</para>
		/// </summary>
		public int Min
		{
			get
			{
				Initialize();
				return m_Min;
			}
			protected set
			{
				m_Min = value;
			}
		}
		/// <summary>
		/// <para>Max</para>
		/// </summary>
		protected int m_Max;
		/// <summary>
		/// <para>Max</para>
		/// </summary>
		public int Max
		{
			get
			{
				Initialize();
				return m_Max;
			}
			protected set
			{
				m_Max = value;
			}
		}
		/// <summary>
		/// <para>ReachIds</para>
		/// </summary>
		protected int[] m_ReachIds;
		/// <summary>
		/// <para>ReachIds</para>
		/// </summary>
		public int[] ReachIds
		{
			// Returns the stored array itself rather than a copy, so changing its elements changes
			// what every later reader of this row sees.
			get
			{
				Initialize();
				return m_ReachIds;
			}
			protected set
			{
				m_ReachIds = value;
			}
		}
		/// <summary>
		/// <para>ReachNums</para>
		/// </summary>
		protected int[] m_ReachNums;
		/// <summary>
		/// <para>ReachNums</para>
		/// </summary>
		public int[] ReachNums
		{
			get
			{
				Initialize();
				return m_ReachNums;
			}
			protected set
			{
				m_ReachNums = value;
			}
		}
		/// <summary>
		/// <para>CheckoutIds</para>
		/// </summary>
		protected int[] m_CheckoutIds;
		/// <summary>
		/// <para>CheckoutIds</para>
		/// </summary>
		public int[] CheckoutIds
		{
			get
			{
				Initialize();
				return m_CheckoutIds;
			}
			protected set
			{
				m_CheckoutIds = value;
			}
		}
		/// <summary>
		/// <para>CheckoutNums</para>
		/// </summary>
		protected int[] m_CheckoutNums;
		/// <summary>
		/// <para>CheckoutNums</para>
		/// </summary>
		public int[] CheckoutNums
		{
			get
			{
				Initialize();
				return m_CheckoutNums;
			}
			protected set
			{
				m_CheckoutNums = value;
			}
		}
		public GodFallRankConfig()
		{
			m_HasBonus = false;
		}
		/// <summary>
		/// Reads the columns only while m_Initialized is false and then defers to the base class;
		/// after that it returns false without reading again. A value written through a protected
		/// setter before the first getter call is overwritten here by the queried column.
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
			m_RankMajor = QueryInt("RankMajor");
			m_RankMinor = QueryInt("RankMinor");
			m_Min = QueryInt("Min");
			m_Max = QueryInt("Max");
			m_ReachIds = QueryIntArrayS("ReachIds");
			m_ReachNums = QueryIntArrayS("ReachNums");
			m_CheckoutIds = QueryIntArrayS("CheckoutIds");
			m_CheckoutNums = QueryIntArrayS("CheckoutNums");
		}
	}
}
